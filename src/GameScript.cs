using UnityEngine;

/// <summary>
/// Sits on the object tagged "Game" in the GamePlay scene and counts the strokes taken.
/// </summary>
public class GameScript : MonoBehaviour {
	public enum State { PLAY, PAUSE }

	public int currentNumberOfStrokes;

	public int getNomStrokes(){
		return currentNumberOfStrokes;
	}
}
