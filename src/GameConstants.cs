/*
 * Holds game-wide settings and shared state as static fields and constants: store, leaderboard and
 * analytics keys, level and episode counts, a par table, timer and throw flags. Any script reads
 * or writes them through the class name without an instance, and static values last for the app's
 * lifetime, so nothing here resets them between scenes. The class derives from MonoBehaviour but
 * defines no Unity callbacks.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameConstants : MonoBehaviour {
	
	/// <summary>
	/// Starts false and stays at whatever value the last writer set, because nothing here resets
	/// it.
	/// </summary>
	public static bool hudMoreGamesButtonClicked = false;
	public const string IOS_RATE_US_LINK = "http://itunes.apple.com/app/idYOUR_APP_ID";
	public const string IOS_DEVELOPER_ACCOUNT_LINK = "http://itunes.apple.com/app/idYOUR_APP_ID";
	public static int TOTAL_NUMBER_OF_TEAMS = 10;
	/// <summary>
	/// The par table holds 3 rows of 12 values, matching this count and
	/// TOTAL_NUMBER_OF_LEVELS_PER_EPISODE; raising either without extending the table makes
	/// indexing past it throw IndexOutOfRangeException.
	/// </summary>
	public static int TOTAL_NUMBER_OF_EPISODES = 3;
	public static string FacebookLink = string.Empty;
	public const int ScoreIncrementFactor = 10; 
	public static int currentLevel = 1;
	
	// Levels per episode
	public static int TOTAL_NUMBER_OF_LEVELS_PER_EPISODE = 12;
	
	public static int randomLevel;
	/// <summary>
	/// Four elements, each false at start.
	/// </summary>
	public static bool[] random = new bool[4];
	
	// Score, Clock Mode constants
	public static int timer = 60;
	public static bool timerTargetAvailable = false;
	
	// Can throw, destroy
	public static bool canthrow = true;
	public static bool canDestory = true;
	
	public const string IOS_LEADERBOARD_KEY = "ExampleStudio.UrbanGolf.PlayerLevel";
	
	// PAR Values
	public static int[,] parLevel = new int[,] {{4,3,3,3,7,4,3,4,8,10,6,6},
		{3,3,3,4,6,7,7,8,5,4,4,6},
		{5,6,4,6,7,3,7,10,8,10,8,12}};
	
	/// <summary>
	/// Values are fixed explicitly at 0 to 2, so casting a member to int gives a zero-based index.
	/// </summary>
	public enum RandomTargetPosition
	{
		first = 0,
		sec = 1,
		third = 2
	}
	
	public const string GOOGLE_ANALYTICS_TRACKING_ID = "UA-XXXXXXXX-X";
	
	public const string INAPPKEY_100COINS = "com.realfootball.coins100alt";
	public const string INAPPKEY_250COINS = "com.realfootball.coins250";
	public const string INAPPKEY_500COINS = "com.realfootball.coins500";
	public const string INAPPKEY_1000COINS = "com.realfootball.coins1000";
	public const string INAPPKEY_5000COINS = "com.realfootball.coins5000";
	public const string INAPPKEY_10000COINS = "com.realfootball.coins10000";
	public const string INAPPKEY_REMOVEADS = "com.realfootball.removeads";
	
	public const string base64EncodedPublicKey		= "YOUR_BASE64_ENCODED_PUBLIC_KEY";
	
	
	public static string ratepopubUrl = "https://play.google.com/store/apps/details?id=com.example.urban.mini.golf&hl=en";
	
	public const string LEADERBOARD_ID = "REPLACE_WITH_YOUR_ID";
	
	
	
	// Universal Key's
	public static string leaderBoardKey = string.Empty;
	
	public const string LEADERBOARD_LEVELS = "leaderboard_levels";
	public const string LEADERBOARD_KO = "leaderboard_ko";
	public const string LEADERBOARD_TIME = "leaderboard_time";
	public const string LEADERBOARD_COINS = "leaderboard_coins";
	public const string LEADERBOARD_SECS = "leaderboard_secs";
	public const string LEADERBOARD_WALL = "leaderboard_wall";
	
	public static string STADIUM_1 = "1";
	public static string STADIUM_2 = "2";
	public static string STADIUM_3 = "3";
	public static string STADIUM_4 = "4";
	
	public static string GAME_MODE_EASY_COINS = "GAME_MODE_EASY_COINS";
	public static string GAME_MODE_AGINST_WALL = "GAME_MODE_AGINST_WALL";
	public static string GAME_MODE_PLAY_LEVELS = "GAME_MODE_PLAY_LEVELS";
	public static string GAME_MODE_AGAINST_CLOCK = "GAME_MODE_AGAINST_CLOCKE";
	public static string GAME_MODE_KNOCK_OUT = "GAME_MODE_KNOCK_OUT";
	public static string GAME_MODE_SECS = "GAME_MODE_SECS";
	
	/// <summary>
	/// Starts with the same text as LEADERBOARD_LEVELS but, unlike that const, can be reassigned at
	/// runtime.
	/// </summary>
	public static string LEADERBOARD_NAME = "leaderboard_levels";
	
	/// <summary>
	/// Both ints start at 0.
	/// </summary>
	public static int getEmail = 0;
	public static int signupGooglePlayServices = 0;
	
	// Leadboard specific
	public static int consectiveLevelsCleared = 0;
}
