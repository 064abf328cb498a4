/*
 * Tests drive the stadium selection menu through its button handlers and check the static game
 * state those handlers change: the chosen stadium, coins, unlocks and the loaded level. Each test
 * sets ControllerScript state before Open, because the menu reads that state when it starts.
 */
using UnityEngine;
using Xunit;

public class StadiumSelectionTests : Host {
	private StadiumSelectionMenuListener menu;

	private void Open() {
		menu = Wire<StadiumSelectionMenuListener>(Make("StadiumSelectionMenu"));
		// Sending Start makes the menu fill its coin counter and lock flags from the current
		// state.
		menu.gameObject.SendMessage("Start");
	}

	[Fact]
	public void FreeStadiumStartsGamePlay() {
		// Starting from stadium 4 means the assert below can only pass if the click changed the
		// stadium.
		ControllerScript.STADIUM = GameConstants.STADIUM_4;
		Open();
		menu.Stadium1ButtonClicked();
		Assert.Equal(GameConstants.STADIUM_1, ControllerScript.STADIUM);
		Assert.Equal("GamePlay", Application.loadedLevelName);
	}

	[Fact]
	public void LockedStadiumIsBoughtOnlyWithEnoughCoins() {
		ControllerScript.updateCoins(999);
		Open();
		menu.Stadium2ButtonClicked();
		Assert.Equal(1, Shown("GetCoinsDialogue"));
		Assert.Equal(0, Shown("ConfirmPurchaseDialogue"));
		ControllerScript.updateCoins(1200);
		menu.Stadium2ButtonClicked();
		Assert.Equal(1, Shown("ConfirmPurchaseDialogue"));
		// The level stays "Test" until processUnlockItem confirms the purchase.
		Assert.Equal("Test", Application.loadedLevelName);
		menu.processUnlockItem();
		// Confirming takes 1000 coins here: 1200 becomes 200.
		Assert.Equal(200, ControllerScript.getCoins());
		Assert.True(ControllerScript.isItemUnlocked(GameConstants.STADIUM_2));
		Assert.False(ControllerScript.isItemUnlocked(GameConstants.STADIUM_3));
		Assert.Equal("GamePlay", Application.loadedLevelName);
	}

	[Fact]
	public void UnlockedStadiumLosesItsLockAndStartsAtOnce() {
		ControllerScript.updateCoins(20);
		ControllerScript.unlockItem(GameConstants.STADIUM_3);
		Open();
		Assert.Equal("20", menu.coinsCounter.text);
		Assert.True(menu.stadium2Lock);
		Assert.False(menu.stadium3Lock);
		Assert.True(menu.stadium4Lock);
		menu.Stadium3ButtonClicked();
		Assert.Equal(GameConstants.STADIUM_3, ControllerScript.STADIUM);
		Assert.Equal(20, ControllerScript.getCoins());
		Assert.Equal("GamePlay", Application.loadedLevelName);
	}

	[Fact]
	public void BackDependsOnGameMode() {
		Open();
		menu.BackButtonClicked();
		Assert.Equal(1, Shown("LevelSelectionMenu"));
		// Back destroys the menu object, so the Unity null check reads false.
		Assert.False(menu.gameObject);
		ControllerScript.GAME_MODE = GameConstants.GAME_MODE_KNOCK_OUT;
		Open();
		menu.BackButtonClicked();
		Assert.Equal(1, Shown("GameModeSelectionMenu"));
		// The count stays at 1 from the first Back, so knockout mode opens the mode menu instead.
		Assert.Equal(1, Shown("LevelSelectionMenu"));
	}
}
