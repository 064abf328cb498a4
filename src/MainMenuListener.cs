/*
 * Handles the main menu. Start syncs the sound-off indicator with the stored sound setting and
 * moves the ad manager into a state. Escape quits the application. Navigation buttons create
 * another menu prefab and destroy this menu's root, while the other buttons open a URL, the replay
 * view or the settings overlay.
 */
using UnityEngine;

public class MainMenuListener : MonoBehaviour {
	public GameObject soundOffSprite;
	// Use this for initialization
	void Start () {
		// The sprite marks sound off, so it is hidden while sound is on.
		if(ControllerScript.isSoundOn())
		{
			soundOffSprite.SetActive(false);
		}
		else
		{
			soundOffSprite.SetActive(true);
		}
		GameObject UiObject = GameObject.FindGameObjectWithTag("UI");
		// Ads are skipped when no object is tagged "UI". On the first run the ad state becomes
		// OnBecomeActive, and on later runs it becomes OnMainMenu; either way the AdManager on
		// that object applies it through ChangeState.
		if(UiObject!=null){
			if(AdConstants.isfirstTime){
				AdConstants.currentState = AdConstants.States.OnBecomeActive;
				GameObject.FindGameObjectWithTag("UI").GetComponent<AdManager>().ChangeState();

			}else {
				AdConstants.currentState = AdConstants.States.OnMainMenu;
				GameObject.FindGameObjectWithTag("UI").GetComponent<AdManager>().ChangeState();
			}
		}
	}
	
	// Update is called once per frame
	void Update () {

		if (Input.GetKeyDown(KeyCode.Escape))
	        Application.Quit();
	}

	public void TutorialLabel(){
	}

	public void ShowKamcordVideos()
	{
		ReplayManagerScript.ShowView();
	}

	public void CloseAlert()
	{
		if(!ControllerScript.hasUserRatedApp())
		{
		}
	}
	/**
	 * Event listener on Start button click
	 */
	public void StartButtonClicked(){
		
		Object episodeSelectionMenu = Instantiate(Resources.Load("Menus/EpisodeSelectionMenu"));
		// The next menu is created before this menu's root is destroyed, which replaces the main
		// menu rather than stacking on it.
		Destroy(transform.root.gameObject);

	}

	public void OpenFacebook()
	{
		Application.OpenURL("https://www.facebook.com/examplestudio");
	}
	/**
	 * Event Listener on Change Player Button Click
	 */
	public void EditPlayerButtonClicked(){
	
		//Destroying the main menu
		Object changePlayerMenu =  Instantiate(Resources.Load("Menus/ChangePlayerMenu"));
		Destroy(transform.root.gameObject);
	}

	/**
	 * Event Listener on Get Coins Button click
	 */
	public void GetCoinsButtonClicked(){
	
		Object getCoinsMenu =  Instantiate(Resources.Load("Menus/CoinsShopMenu"));
		Destroy(transform.root.gameObject);
	}

	public void RateUsButtonClicked(){
	    Application.OpenURL(GameConstants.ratepopubUrl);
	}

	public void TopScoresButtonClicked(){
		// This button opens the same rate URL as the rate button.
		RateUsButtonClicked();
	}
	/**
	 * Event listener on Settings button click
	 */
	public void SettingsButtonClicked(){
		// The settings menu opens on top and the main menu stays in place.
		Object settingsMenu =  Instantiate(Resources.Load("SubMenus/GameSettingsMenu"));
	}

	public void AchievmentButtonClicked()
	{
		Debug.Log("cgefe clidke");
	}

	public void SoundButtonClicked(){
		// The indicator is flipped first, and then the opposite of the current setting is stored.
		if(ControllerScript.isSoundOn())
		{
			soundOffSprite.SetActive(true);
			ControllerScript.toggleSoundOnOff(false);
		}
		else
		{
			soundOffSprite.SetActive(false);
			ControllerScript.toggleSoundOnOff(true);
		}

	}


}
