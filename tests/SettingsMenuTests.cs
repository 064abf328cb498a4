/*
 * Checks the settings dialog. Button puts a named button with a UISprite and a
 * SettingsMenuListener under a new GameSettingsMenu parent and sends Start, which is expected to
 * pick the sprite from the stored setting.
 */
using UnityEngine;
using Xunit;

public class SettingsMenuTests : Host {
	private GameObject Button(string name) {
		GameObject button = Make(name, parent: Make("GameSettingsMenu"));
		button.AddComponent<UISprite>();
		button.AddComponent<SettingsMenuListener>();
		button.SendMessage("Start");
		return button;
	}

	[Fact]
	public void ButtonsShowThenToggleStoredSettings() {
		// Sharing is stored on and sound is on by default, so both buttons start with their On
		// sprites.
		ControllerScript.toggleFacebookSharingOnOff(1);
		UISprite music = Button("MusicButton").GetComponent<UISprite>();
		UISprite share = Button("FacebookShareButton").GetComponent<UISprite>();
		Assert.Equal("MusicOnButton", music.spriteName);
		Assert.Equal("FacebookOnButton", share.spriteName);
		music.gameObject.SendMessage("OnClick");
		share.gameObject.SendMessage("OnClick");
		Assert.Equal("MusicOffButton", music.spriteName);
		Assert.Equal("FacebookOffButton", share.spriteName);
		Assert.False(ControllerScript.isSoundOn());
		Assert.False(ControllerScript.isFacebookSharingEnabled());
		share.gameObject.SendMessage("OnClick");
		Assert.True(ControllerScript.isFacebookSharingEnabled());
		// A new button reads the stored sound setting, which was turned off above.
		Assert.Equal("MusicOffButton", Button("MusicButton").GetComponent<UISprite>().spriteName);
	}

	[Fact]
	public void CloseRemovesTheDialog() {
		Button("CloseButton").SendMessage("OnClick");
		// The Host constructor cleared the scene first. The close button is expected to destroy
		// the dialog, and destroying the parent takes the button with it.
		Assert.Empty(Object.FindObjectsOfType<GameObject>());
	}
}
