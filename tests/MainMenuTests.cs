/*
 * Checks the main menu. Open builds a MainMenu root whose SoundOff child is wired as
 * soundOffSprite, plus a UI-tagged object carrying an AdManager, and sends Start. Each Open adds
 * fresh objects beside earlier ones.
 */
using UnityEngine;
using Xunit;

public class MainMenuTests : Host {
	private MainMenuListener menu;
	private GameObject soundOff;

	private void Open() {
		GameObject root = Make("MainMenu");
		soundOff = Make("SoundOff", parent: root);
		menu = root.AddComponent<MainMenuListener>();
		menu.soundOffSprite = soundOff;
		Make("UI", "UI").AddComponent<AdManager>();
		root.SendMessage("Start");
	}

	[Fact]
	public void OpeningFollowsStoredSoundAndSetsAdState() {
		Open();
		Assert.False(soundOff.activeSelf);
		// AdManager.ChangeState clears isfirstTime after an OnBecomeActive state, so the second
		// opening in this test reports OnMainMenu.
		Assert.Equal(AdConstants.States.OnBecomeActive, AdConstants.currentState);
		ControllerScript.toggleSoundOnOff(false);
		Open();
		Assert.True(soundOff.activeSelf);
		Assert.Equal(AdConstants.States.OnMainMenu, AdConstants.currentState);
	}

	[Theory]
	[InlineData("StartButtonClicked", "EpisodeSelectionMenu", false)]
	[InlineData("EditPlayerButtonClicked", "ChangePlayerMenu", false)]
	[InlineData("GetCoinsButtonClicked", "CoinsShopMenu", false)]
	[InlineData("SettingsButtonClicked", "GameSettingsMenu", true)]
	public void ButtonsOpenTheirMenus(string handler, string opened, bool menuStays) {
		Open();
		menu.gameObject.SendMessage(handler);
		Assert.Equal(1, Shown(opened));
		// Every handler but Settings is expected to destroy the menu. Destroy takes children too,
		// so soundOff always ends the same as the menu.
		Assert.Equal(menuStays, (bool)menu.gameObject);
		Assert.Equal(menuStays, (bool)soundOff);
	}

	[Fact]
	public void SoundButtonTogglesSettingAndSprite() {
		Open();
		menu.SoundButtonClicked();
		Assert.False(ControllerScript.isSoundOn());
		Assert.True(soundOff.activeSelf);
		// toggleSoundOnOff also sets the listener volume, to 0 for off and 1 for on.
		Assert.Equal(0f, AudioListener.volume);
		menu.SoundButtonClicked();
		Assert.True(ControllerScript.isSoundOn());
		Assert.False(soundOff.activeSelf);
		Assert.Equal(1f, AudioListener.volume);
	}

	[Fact]
	public void LinksOpenStoreAndFacebookPages() {
		Open();
		menu.RateUsButtonClicked();
		menu.TopScoresButtonClicked();
		menu.OpenFacebook();
		string opened = output.ToString();
		// Splitting on the link gives one more part than it has matches, so 2 here means both the
		// rate and the top scores buttons opened it.
		Assert.Equal(2, opened.Split("OpenURL: " + GameConstants.ratepopubUrl).Length - 1);
		Assert.Contains("OpenURL: https://www.facebook.com/", opened);
	}

	[Fact]
	public void EscapeQuits() {
		Open();
		Frame();
		// Application.Quit prints a line that contains Quit into the output the Host captures.
		Assert.DoesNotContain("Quit", output.ToString());
		Frame(KeyCode.Escape);
		Assert.Contains("Quit", output.ToString());
	}
}
