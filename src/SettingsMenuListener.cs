/*
 * Attached to every settings button, this one script chooses its behaviour by the GameObject's
 * name. Start sets the Facebook share and music sprites from the stored settings. OnClick closes
 * the dialog, opens a link or flips a toggle. For the toggles the current sprite name acts as the
 * on/off state that is read back and flipped.
 */
using UnityEngine;

public class SettingsMenuListener : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Buttons with other names keep whatever sprite they already have.
		if(this.gameObject.name.Equals("FacebookShareButton"))
		{
			if(ControllerScript.isFacebookSharingEnabled())
			{
				this.gameObject.GetComponent<UISprite>().spriteName = "FacebookOnButton";
			}
			else
			{
				this.gameObject.GetComponent<UISprite>().spriteName = "FacebookOffButton";
			}
		}
		else if(this.gameObject.name.Equals("MusicButton"))
		{
			if(ControllerScript.isSoundOn())
			{
				this.gameObject.GetComponent<UISprite>().spriteName = "MusicOnButton";
			}
			else
			{
				this.gameObject.GetComponent<UISprite>().spriteName = "MusicOffButton";
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/**
	 * On click of any button on the settings window
	 */
	private void OnClick(){

		//Close Button
		if(this.gameObject.name.Equals("CloseButton"))
		{
			Debug.Log("Close Dialog");
			// Closing destroys the whole settings root.
			Destroy(transform.root.gameObject);
		}
		else if(this.gameObject.name.Equals("FacebookButton"))
		{	
			Application.OpenURL(GameConstants.FacebookLink);
		}
		else if(this.gameObject.name.Equals("RateUsButton"))
		{	
			Application.OpenURL(GameConstants.ratepopubUrl);
		}
		else if(this.gameObject.name.Equals("MusicButton"))
		{
 
			// The toggle reads the sprite rather than the stored setting, so it relies on Start
			// having synced the sprite first.
			if(this.gameObject.GetComponent<UISprite>().spriteName == "MusicOnButton")
			{
				this.gameObject.GetComponent<UISprite>().spriteName = "MusicOffButton";
				ControllerScript.toggleSoundOnOff(false);
			}
			else
			{
				this.gameObject.GetComponent<UISprite>().spriteName = "MusicOnButton";
				ControllerScript.toggleSoundOnOff(true);
			}
		}
		else if(this.gameObject.name.Equals("FacebookShareButton"))
		{
			if(this.gameObject.GetComponent<UISprite>().spriteName == "FacebookOnButton")
			{
				this.gameObject.GetComponent<UISprite>().spriteName = "FacebookOffButton";
				// Facebook sharing is stored as 0 or 1, while sound takes a bool.
				ControllerScript.toggleFacebookSharingOnOff(0);
			}
			else
			{
				this.gameObject.GetComponent<UISprite>().spriteName = "FacebookOnButton";
				ControllerScript.toggleFacebookSharingOnOff(1);
			}
		}
		else if(this.gameObject.name.Equals("RemoveAds"))
		{
		}
		else if(this.gameObject.name.Equals("RestorePurchases"))
		{
		}
		else if(this.gameObject.name.Equals("LeaderboardButton"))
		{	
			
		}

	}
	
}
