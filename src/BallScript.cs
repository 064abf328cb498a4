using UnityEngine;

/// <summary>
/// The ball, tagged "Player": each shot counts a stroke and pushes the ball the way it faces.
/// </summary>
public class BallScript : MonoBehaviour {
	public float maximumForce = 1000f;

	/**
	 * Shoots with power between 0 and 1 of the maximum force
	 */
	public void fireBall(float power){
		GameObject.FindGameObjectWithTag("Game").GetComponent<GameScript>().currentNumberOfStrokes++;
		GetComponent<Rigidbody>().AddForce(transform.forward * (power * maximumForce));
	}
}
