/*
 * Runs the same HUD rules once for HudMenuListener and once for TutorialHudListener, since xUnit
 * runs the inherited facts in each concrete subclass. Open builds a Game-tagged GameScript with
 * the strokes already taken, a Player-tagged ball with a Rigidbody and BallScript, and a HUD root
 * with a BtnStart child. Wire gives each public field of the HUD a child before Start is sent.
 * Part reads those fields by name, because they differ with T.
 */
using QuaneTro;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules both HUDs share, run once for each.
/// </summary>
public abstract class HudRules<T> : Host where T : MonoBehaviour, new() {
	protected T hud;
	protected GameScript game;
	protected GameObject ball;

	protected void Open(int strokesTaken) {
		// The Game tag lets BallScript.fireBall find this GameScript and count each shot.
		game = Make("Game", "Game").AddComponent<GameScript>();
		game.currentNumberOfStrokes = strokesTaken;
		ball = Make("Ball", "Player");
		ball.AddComponent<Rigidbody>();
		ball.AddComponent<BallScript>();
		GameObject root = Make("Hud", "HUD");
		Make("StartButton", "BtnStart", root);
		hud = Wire<T>(root);
		root.SendMessage("Start");
	}

	protected F Part<F>(string field) {
		// If no public field has that name, GetField returns null and the call throws.
		return (F)typeof(T).GetField(field).GetValue(hud);
	}

	[Fact]
	public void StrokesLeftAreParMinusStrokesTaken() {
		ControllerScript.CURRENT_PLAYING_EPISODE = 2;
		ControllerScript.CURRENT_PLAYING_LEVEL = 5;
		ControllerScript.updateCoins(75);
		// Taking 3 strokes leaves "3", and taking 5 later leaves "1". Par minus taken therefore
		// gives a par of 6 for episode 2, level 5.
		Open(3);
		Assert.False(Part<GameObject>("buyStrokeButton").activeSelf);
		Frame();
		Assert.Equal("5", Part<UILabel>("levelNumber").text);
		Assert.Equal("75", Part<UILabel>("totalCoins").text);
		Assert.Equal("3", Part<UILabel>("strokes").text);
		Assert.Equal("labelBG", Part<UISprite>("strokesSpriteBG").spriteName);
		Assert.False(Part<GameObject>("buyStrokeButton").activeSelf);
		game.currentNumberOfStrokes = 5;
		Frame();
		Assert.Equal("1", Part<UILabel>("strokes").text);
		// With one stroke left the label background turns red and the buy button appears.
		Assert.Equal("labelBGRed", Part<UISprite>("strokesSpriteBG").spriteName);
		Assert.True(Part<GameObject>("buyStrokeButton").activeSelf);
		// Once the level is won no stroke is sold.
		Make("WinMenu", "winMenu");
		// LeftControl buys a stroke in the next test. After a win it is expected to buy nothing,
		// so the coins stay at 75.
		Frame(KeyCode.LeftControl);
		Assert.False(Part<GameObject>("buyStrokeButton").activeSelf);
		Assert.Equal(75, ControllerScript.getCoins());
	}

	[Fact]
	public void BuyingAStrokeNeedsEnoughCoins() {
		ControllerScript.updateCoins(20);
		Open(3);
		Assert.True(Part<GameObject>("buyStrokeButton").activeSelf);
		hud.gameObject.SendMessage("buyStrokeButtonClicked");
		// A stroke costs COINS_TO_BUY_A_STROKE, which is 50, so 20 coins fall short by 50 − 20 =
		// 30.
		Assert.Equal("Not Enough Coins. 30 More Needed", ToastDialogManager.message);
		Assert.Equal(1, Shown("Toast"));
		Assert.Equal(20, ControllerScript.getCoins());
		ControllerScript.updateCoins(120);
		Frame(KeyCode.LeftControl);
		// 120 − 50 = 70 coins remain, and the strokes taken drop from 3 to 2.
		Assert.Equal(70, ControllerScript.getCoins());
		Assert.Equal("70", Part<UILabel>("totalCoins").text);
		Assert.Equal(2, game.currentNumberOfStrokes);
		Assert.False(Part<GameObject>("buyStrokeButton").activeSelf);
		// With the button hidden again, a second LeftControl charges nothing.
		Frame(KeyCode.LeftControl);
		Assert.Equal(70, ControllerScript.getCoins());
	}

	[Fact]
	public void PauseFreezesTheGameOnce() {
		Open(0);
		// Recording starts here so the pause can be seen to stop it.
		ReplayManagerScript.start();
		Frame(KeyCode.Escape);
		Assert.Equal(1, Shown("PauseMenu"));
		Assert.Equal(0f, Time.timeScale);
		Assert.True(GameConfig.getPaused());
		// Only the ordinary HUD records replays, so only it stops recording.
		Assert.Equal(!(hud is HudMenuListener), ReplayManagerScript.isRecording);
		// GameConfig is still paused, so a second Escape opens no second pause menu.
		Frame(KeyCode.Escape);
		Assert.Equal(1, Shown("PauseMenu"));
		// Resuming is done by hand here. The earlier pause menu stays, which is why the click
		// brings the count to 2.
		GameManager.enterState(GameScript.State.PLAY.ToString());
		GameConfig.setPaused(false);
		ReplayManagerScript.start();
		hud.gameObject.SendMessage("PauseButtonClicked");
		Assert.Equal(2, Shown("PauseMenu"));
		Assert.Equal(0f, Time.timeScale);
		Assert.True(GameConfig.getPaused());
		Assert.Equal(!(hud is HudMenuListener), ReplayManagerScript.isRecording);
	}
}

public class HudMenuTests : HudRules<HudMenuListener> {
	[Fact]
	public void StartGamePlaysAndShootFiresTheBall() {
		Open(0);
		ball.transform.position = new Vector3(1f, 0f, 2f);
		// A yaw of 90 makes forward (sin 90·cos 0, 0, cos 90·cos 0) = (1, 0, 0), so a shot at 0.5
		// power gives velocity x = 0.5 × 1000 = 500, and z is near 0.
		ball.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
		// Setting the time scale to 0 first shows that StartGame sets it back to 1.
		Time.timeScale = 0f;
		hud.StartGame();
		// The newest active object is expected to sit at the ball's position.
		Assert.Equal(ball.transform.position, Object.FindObjectsOfType<GameObject>()[^1].transform.position);
		Assert.Equal(1, Shown("CFX_GroundAura"));
		Assert.Equal(1f, Time.timeScale);
		Assert.Null(GameObject.FindWithTag("BtnStart"));
		Assert.True(ReplayManagerScript.isRecording);
		hud.powerBar.GetComponent<UISlider>().value = 0.5f;
		hud.ShootButtonClicked();
		Assert.Equal(1, game.currentNumberOfStrokes);
		Assert.Equal(0.5f * ball.GetComponent<BallScript>().maximumForce, ball.GetComponent<Rigidbody>().velocity.x, 3);
		Assert.Equal(0f, ball.GetComponent<Rigidbody>().velocity.z, 3);
		Assert.Equal(0.1f, hud.powerBar.GetComponent<UISlider>().value);
	}
}

public class TutorialHudTests : HudRules<TutorialHudListener> {
	[Fact]
	public void GuideLeadsFromStartToShoot() {
		// Loading here sets loadedLevelName to t1 and clears root objects before the HUD is built.
		Application.LoadLevel("t1");
		Open(0);
		Assert.False(hud.joyStickButton.activeSelf || hud.hand.activeSelf || hud.powerBar.activeSelf || hud.shootbtn.activeSelf);
		hud.StartGame();
		Assert.True(hud.joyStickButton.activeSelf && hud.hand.activeSelf);
		Assert.Equal(-300f, hud.hand.GetComponent<TweenPosition>().to.x);
		Frame();
		// At time scale 1, Time.deltaTime is 1/50, so a speed of 90 turns the hand 1.8 degrees in
		// one frame.
		Assert.True(hud.hr.transform.rotation.eulerAngles.z > 0f);
		hud.joystickClicked();
		Assert.False(hud.joyStickButton.activeSelf);
		Assert.True(hud.powerBar.activeSelf);
		Assert.Equal(200f, hud.hand.GetComponent<TweenPosition>().to.y);
		hud.powerBarClicked();
		Assert.True(hud.shootbtn.activeSelf);
		// The hand is expected at this local position at once, with no frame in between.
		Assert.Equal(new Vector3(329f, -247f, 0f), hud.hand.transform.localPosition);
		hud.ShootButtonClicked();
		Assert.False(hud.hand.activeSelf);
		Assert.Equal(1, game.currentNumberOfStrokes);
	}
}
