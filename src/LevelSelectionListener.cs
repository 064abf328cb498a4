/*
 * Each level button is named by its level number. On wake it removes either its locked or its
 * unlocked child, and on click it starts that level only if the level is still unlocked.
 */
using UnityEngine;

public class LevelSelectionListener : MonoBehaviour {

	// Use this for initialization
	private void Awake () {
	
		int maxUnlockLevel = ControllerScript.getMaximumUnlockLevel();

		// The object name must parse as an integer or int.Parse throws. With a maximum unlocked
		// level of 4, button "4" keeps child 0 and button "5" keeps child 1.
		if(int.Parse(this.gameObject.name) <= maxUnlockLevel)
		{
			//Level is unlocked
			Destroy(this.gameObject.transform.GetChild(1).gameObject);
		}
		else
		{
			//Level is locked
			Destroy(this.gameObject.transform.GetChild(0).gameObject);
		}
	}
	/**
	 * On click of Level button
	 */
	private void OnClick(){
		int maxUnlockLevel = ControllerScript.getMaximumUnlockLevel();
		if(int.Parse(this.gameObject.name) <= maxUnlockLevel){
			ControllerScript.CURRENT_PLAYING_LEVEL = int.Parse(this.gameObject.name);
		
			Debug.Log(ControllerScript.CURRENT_PLAYING_EPISODE + " level " + ControllerScript.CURRENT_PLAYING_LEVEL);
			// The event value is episode times level, so episode 2 level 3 sends 6.
			GameAnalyticsManager.SendCustomEvent("levelPlayed",ControllerScript.CURRENT_PLAYING_EPISODE * ControllerScript.CURRENT_PLAYING_LEVEL);
			ControllerScript.LoadGamePlayScene();
		}
		else
		{
			Debug.Log("LOCKED");

		}

	}

}
