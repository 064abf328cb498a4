using UnityEngine;

/// <summary>
/// The Toast prefab shows this message.
/// </summary>
public class ToastDialogManager : MonoBehaviour {
	public static string message;
}
