using UnityEngine;

/// <summary>
/// Records the game state; a paused game is frozen with a time scale of 0.
/// </summary>
public class GameManager {
	public static string currentState = GameScript.State.PLAY.ToString();

	public static void enterState(string state){
		currentState = state;
		Time.timeScale = state == GameScript.State.PAUSE.ToString() ? 0f : 1f;
	}
}
