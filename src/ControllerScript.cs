using UnityEngine;

/// <summary>
/// Game-wide state: the episode, level, stadium and mode being played, and the coins, settings and
/// unlocked items kept in PlayerPrefs.
/// </summary>
public class ControllerScript : MonoBehaviour {
	public static int CURRENT_PLAYING_EPISODE = 1;
	public static int CURRENT_PLAYING_LEVEL = 1;
	public static int numberOfTimesGameFinish = 0;
	public static int currentLevelScreen = 1;
	public static int COINS_TO_BUY_A_STROKE = 50;
	public static string STADIUM = GameConstants.STADIUM_1;
	public static string GAME_MODE = GameConstants.GAME_MODE_PLAY_LEVELS;

	public static int getCoins(){
		return PlayerPrefs.GetInt("Coins", 0);
	}

	/**
	 * Stores the balance in whole coins
	 */
	public static void updateCoins(float coins){
		PlayerPrefs.SetInt("Coins", (int)coins);
	}

	public static bool isSoundOn(){
		return PlayerPrefs.GetInt("SoundOn", 1) == 1;
	}

	/**
	 * Stores the sound setting and mutes or unmutes at once
	 */
	public static void toggleSoundOnOff(bool soundOn){
		PlayerPrefs.SetInt("SoundOn", soundOn ? 1 : 0);
		AudioListener.volume = soundOn ? 1f : 0f;
	}

	public static bool isFacebookSharingEnabled(){
		return PlayerPrefs.GetInt("FacebookSharing", 0) == 1;
	}

	public static void toggleFacebookSharingOnOff(int enabled){
		PlayerPrefs.SetInt("FacebookSharing", enabled);
	}

	public static bool isItemUnlocked(string item){
		return PlayerPrefs.GetInt("Unlocked_" + item, 0) == 1;
	}

	public static void unlockItem(string item){
		PlayerPrefs.SetInt("Unlocked_" + item, 1);
	}

	/**
	 * Highest unlocked level of the current episode
	 */
	public static int getMaximumUnlockLevel(){
		return PlayerPrefs.GetInt("MaxUnlockLevel_" + CURRENT_PLAYING_EPISODE, 1);
	}

	public static bool hasUserRatedApp(){
		return PlayerPrefs.GetInt("UserRatedApp", 0) == 1;
	}

	public static void LoadGamePlayScene(){
		Application.LoadLevel("GamePlay");
	}
}
