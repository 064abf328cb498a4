/*
 * Drives a three-page level-selection panel whose current page is kept in
 * ControllerScript.currentLevelScreen. The arrow buttons step that index up or down by one.
 * moveToPage tweens the panel to a fixed local x offset for the page over one second and records
 * the new page. Start resets the index to page 1 and shows the coin balance, and the back button
 * swaps this menu for the episode selection menu.
 */
using UnityEngine;

public class LevelSelectionDragScript : MonoBehaviour {
	public UILabel coinsCounter;
	public GameObject panel;
	// Use this for initialization
	void Start () {
		updateCoinsLabel();
	

		// Start resets only the index and does not move the panel, so the panel's placed position
		// has to match the page 1 offset.
		ControllerScript.currentLevelScreen = 1;

		if(ControllerScript.currentLevelScreen == 1)
		{
		}


	}
	
	// Update is called once per frame
	void Update () {
	}

	public void SlideRight()
	{
			// The right arrow does nothing on page 3, and SlideLeft does nothing on page 1, which
			// keeps the index within 1 to 3.
			if(ControllerScript.currentLevelScreen == 1)
			{
				Debug.Log(" panel value is "+panel);
				moveToPage(2);
			}
			else if(ControllerScript.currentLevelScreen == 2)
			{
				moveToPage(3);
			}
			
	}

	public void SlideLeft()
	{
		if(ControllerScript.currentLevelScreen == 3)
			{
				moveToPage(2);
				
			}
			else if(ControllerScript.currentLevelScreen == 2)
			{
				moveToPage(1);
			}
	}

	void moveToPage(int pageNumber)
	{
		if(pageNumber == 1)
		{
			// Page numbers outside 1 to 3 fall through every branch, so there is no tween and no
			// change to the index.
			iTween.MoveTo(panel, iTween.Hash("position", new Vector3(-385f, 0f, 0f), "islocal", true, "time", 1));
			ControllerScript.currentLevelScreen = 1;
		}
		else if(pageNumber == 2)
		{
			iTween.MoveTo(panel, iTween.Hash("position", new Vector3(-1957.4f, 0f, 0f), "islocal", true, "time", 1));
			ControllerScript.currentLevelScreen = 2;
		}
		else if(pageNumber == 3)
		{
			iTween.MoveTo(panel, iTween.Hash("position", new Vector3(-3416.8f, 0f, 0f), "islocal", true, "time", 1));
			ControllerScript.currentLevelScreen = 3;
		}
	}

	public void backButtonClicked()
	{
		Object startMenu =  Instantiate(Resources.Load("Menus/EpisodeSelectionMenu"));
		// The next menu is created first, and then this menu's whole root hierarchy is destroyed.
		Destroy(transform.root.gameObject);
	}

	public void leftArrowButtonClicked()
	{
		SlideLeft();
	}

	public void rightArrowButtonClicked()
	{
		SlideRight();
	}
	/**
	 * Update coins value on the screen
	 * 
	 */
	private void updateCoinsLabel(){
		coinsCounter.text = ""+ControllerScript.getCoins();
	}
}
