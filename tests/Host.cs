using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine stand-in is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Does the engine's part for each test: an empty scene and fresh stored data, objects built as a
/// prefab or scene would hold them, frames with keys down, and the console read back.
/// </summary>
public abstract class Host : System.IDisposable {
	private readonly TextWriter console = System.Console.Out;
	protected readonly StringWriter output = new StringWriter();

	protected Host() {
		foreach(GameObject go in Object.FindObjectsOfType<GameObject>())
		{
			Object.Destroy(go);
		}
		Application.LoadLevel("Test");
		PlayerPrefs.DeleteAll();
		AudioListener.volume = 1f;
		ControllerScript.CURRENT_PLAYING_EPISODE = 1;
		ControllerScript.CURRENT_PLAYING_LEVEL = 1;
		ControllerScript.numberOfTimesGameFinish = 0;
		ControllerScript.GAME_MODE = GameConstants.GAME_MODE_PLAY_LEVELS;
		AdConstants.isfirstTime = true;
		GameConfig.setPaused(false);
		Time.timeScale = 1f;
		ReplayManagerScript.stop();
		System.Console.SetOut(output);
	}

	public void Dispose() {
		System.Console.SetOut(console);
	}

	protected static GameObject Make(string name, string tag = "Untagged", GameObject parent = null) {
		GameObject go = new GameObject(name);
		go.tag = tag;
		if(parent != null)
		{
			go.transform.parent = parent.transform;
		}
		return go;
	}

	/** Adds the script and wires each public field to a child of that name, as the editor does. */
	protected static T Wire<T>(GameObject root) where T : Component, new() {
		T script = root.AddComponent<T>();
		foreach(FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
		{
			GameObject child = Make(field.Name, parent: root);
			if(field.FieldType == typeof(GameObject))
			{
				child.AddComponent<UISlider>();
				child.AddComponent<TweenPosition>();
				field.SetValue(script, child);
			}
			else
			{
				field.SetValue(script, typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(field.FieldType).Invoke(child, null));
			}
		}
		return script;
	}

	/** How many copies of the prefab are on screen. */
	protected static int Shown(string prefab) {
		return Object.FindObjectsOfType<GameObject>().Count(go => go.name == prefab + "(Clone)");
	}

	/** One frame: the keys are down while each active object gets Update. */
	protected static void Frame(params KeyCode[] keys) {
		Input.keysDown.UnionWith(keys);
		foreach(GameObject go in Object.FindObjectsOfType<GameObject>())
		{
			go.SendMessage("Update");
		}
		Input.keysDown.Clear();
	}
}
