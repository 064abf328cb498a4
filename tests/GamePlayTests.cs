/*
 * Checks the gameplay scene. Open builds a root that carries a playing AudioSource and a
 * GamePlayManager, wires two HUD-tagged objects into it, and then sends Awake and Start, because
 * AddComponent calls neither. Finish plays out one level end and removes the menu it opens. Open
 * does not clear the scene, so objects from an earlier Open stay beside the new ones.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GamePlayTests : Host {
	private GamePlayManager manager;

	private void Open() {
		GameObject root = Make("GamePlay");
		// The source is playing so that the level-end test can see finishing stop it.
		root.AddComponent<AudioSource>().Play();
		manager = root.AddComponent<GamePlayManager>();
		manager.tutorHud = Make("TutorialHud", "HUD");
		manager.simpleHud = Make("Hud", "HUD");
		root.SendMessage("Awake");
		root.SendMessage("Start");
	}

	[Fact]
	public void StartLoadsTheLevelAndChoosesTheHud() {
		Open();
		Assert.Equal(1, Shown("Level1"));
		Assert.True(manager.tutorHud.activeSelf);
		Assert.False(manager.simpleHud.activeSelf);
		// The last level of the last episode is expected to get the plain HUD, where level 1 of
		// episode 1 gets the tutorial one.
		ControllerScript.CURRENT_PLAYING_EPISODE = GameConstants.TOTAL_NUMBER_OF_EPISODES;
		ControllerScript.CURRENT_PLAYING_LEVEL = GameConstants.TOTAL_NUMBER_OF_LEVELS_PER_EPISODE;
		Open();
		Assert.Equal(1, Shown("Level" + GameConstants.TOTAL_NUMBER_OF_LEVELS_PER_EPISODE));
		Assert.False(manager.tutorHud.activeSelf);
		Assert.True(manager.simpleHud.activeSelf);
		ControllerScript.CURRENT_PLAYING_LEVEL = GameConstants.TOTAL_NUMBER_OF_LEVELS_PER_EPISODE + 1;
		// A level one past the last is expected to raise ArgumentException, which is what
		// Object.Instantiate throws for a null original.
		Assert.Throws<System.ArgumentException>(() => Open());
	}

	/** Ends the level and takes away the menu it opened, returning that menu's name. */
	private string Finish() {
		manager.gameObject.SendMessage("displaySummaryDilog");
		// New GameObjects join the end of the scene list, so the last active one is the menu just
		// opened. Destroying it keeps it out of the next Finish.
		GameObject menu = Object.FindObjectsOfType<GameObject>().Last();
		Object.Destroy(menu);
		return menu.name.Replace("(Clone)", "");
	}

	[Fact]
	public void LevelEndFreezesAndAsksForARatingOnSecondAndEveryFifthFinish() {
		GameObject music = Make("MenuMusic");
		music.AddComponent<AudioSource>();
		music.AddComponent<MenuMusicController>();
		music.SendMessage("Awake");
		// The music object was given DontDestroyOnLoad in its Awake, so it survives this load
		// while other root objects are destroyed.
		ControllerScript.LoadGamePlayScene();
		ControllerScript.CURRENT_PLAYING_LEVEL = 2;
		Open();
		Assert.Equal("SummaryMenu", Finish());
		// The test never plays the menu music itself, so the level end is expected to have started
		// it.
		Assert.False(manager.GetComponent<AudioSource>().isPlaying);
		Assert.True(music);
		Assert.True(music.GetComponent<AudioSource>().isPlaying);
		Assert.False(manager.simpleHud);
		Assert.True(manager.tutorHud);
		Assert.Equal(0f, Time.timeScale);
		// The first finish was counted earlier, so finishes two to six bring the rating menu at
		// counts 2 and 5 only.
		Assert.Equal(new[] { "RateUsMenu", "SummaryMenu", "SummaryMenu", "RateUsMenu", "SummaryMenu" }, Enumerable.Range(0, 5).Select(i => Finish()));
		Assert.Equal(6, ControllerScript.numberOfTimesGameFinish);
		PlayerPrefs.SetInt("UserRatedApp", 1);
		// A count of 9 makes the next finish the tenth, which is a rating turn, yet the stored
		// rating brings the summary instead.
		ControllerScript.numberOfTimesGameFinish = 9;
		Assert.Equal("SummaryMenu", Finish());
	}
}
