using UnityEngine;

/// <summary>
/// The guide hand: once moved, it turns about z each frame.
/// </summary>
public class handRotation : MonoBehaviour {
	public float speed = 90f;
	private bool isMoving;

	public void move(){
		isMoving = true;
	}

	void Update () {
		if(isMoving)
		{
			transform.Rotate(0f, 0f, speed * Time.deltaTime);
		}
	}
}
