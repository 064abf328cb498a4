/// <summary>
/// Whether the game is paused, so that the pause menu opens only once.
/// </summary>
public class GameConfig {
	private static bool paused;

	public static bool getPaused(){
		return paused;
	}

	public static void setPaused(bool value){
		paused = value;
	}
}
