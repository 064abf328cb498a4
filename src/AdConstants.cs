/// <summary>
/// The ad state the main menu sets before the ad manager acts on it.
/// </summary>
public class AdConstants {
	public static bool isfirstTime = true;
	public static States currentState;

	public enum States { OnBecomeActive, OnMainMenu }
}
