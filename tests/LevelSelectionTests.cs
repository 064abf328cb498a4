/*
 * Checks level buttons and page arrows. Button names an object after its level, gives it Unlocked
 * and Locked children, and sends Awake.
 */
using UnityEngine;
using Xunit;

public class LevelSelectionTests : Host {
	private GameObject Button(int level) {
		GameObject button = Make("" + level);
		Make("Unlocked", parent: button);
		Make("Locked", parent: button);
		button.AddComponent<LevelSelectionListener>();
		button.SendMessage("Awake");
		return button;
	}

	[Fact]
	public void LevelButtonsFollowHighestUnlockedLevel() {
		// No MaxUnlockLevel is stored, so the highest unlocked level is 1. That leaves level 1
		// open and level 2 locked.
		ControllerScript.CURRENT_PLAYING_LEVEL = 5;
		GameObject open = Button(1);
		GameObject locked = Button(2);
		// Destroy takes a child out of its parent's list, so GetChild(0) shows which child remains
		// first.
		Assert.Equal("Unlocked", open.transform.GetChild(0).gameObject.name);
		Assert.Equal("Locked", locked.transform.GetChild(0).gameObject.name);
		locked.SendMessage("OnClick");
		Assert.Equal(5, ControllerScript.CURRENT_PLAYING_LEVEL);
		// The locked click loads nothing, so the level name is still Test from the Host
		// constructor.
		Assert.Equal("Test", Application.loadedLevelName);
		open.SendMessage("OnClick");
		Assert.Equal(1, ControllerScript.CURRENT_PLAYING_LEVEL);
		Assert.Equal("GamePlay", Application.loadedLevelName);
	}

	[Fact]
	public void ArrowsMoveAcrossThreePagesAndBackLeaves() {
		ControllerScript.updateCoins(7);
		// Start is expected to reset the stored page 3 to page 1.
		ControllerScript.currentLevelScreen = 3;
		LevelSelectionDragScript pages = Wire<LevelSelectionDragScript>(Make("LevelSelectionMenu"));
		pages.gameObject.SendMessage("Start");
		Assert.Equal(1, ControllerScript.currentLevelScreen);
		Assert.Equal("7", pages.coinsCounter.text);
		pages.leftArrowButtonClicked();
		Assert.Equal(1, ControllerScript.currentLevelScreen);
		pages.rightArrowButtonClicked();
		Assert.Equal(2, ControllerScript.currentLevelScreen);
		Assert.Equal(-1957.4f, pages.panel.transform.localPosition.x);
		pages.rightArrowButtonClicked();
		// The third right press finds page 3 the last and changes nothing.
		pages.rightArrowButtonClicked();
		Assert.Equal(3, ControllerScript.currentLevelScreen);
		Assert.Equal(-3416.8f, pages.panel.transform.localPosition.x);
		pages.leftArrowButtonClicked();
		pages.leftArrowButtonClicked();
		Assert.Equal(1, ControllerScript.currentLevelScreen);
		Assert.Equal(-385f, pages.panel.transform.localPosition.x);
		pages.backButtonClicked();
		Assert.Equal(1, Shown("EpisodeSelectionMenu"));
		// Going back destroys the level selection root, so it converts to false.
		Assert.False(pages.gameObject);
	}
}
