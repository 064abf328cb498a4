/*
 * Stadium selection menu. Start removes the lock overlay of each stadium that is already unlocked
 * and shows the coin balance. Each stadium button records the choice in ControllerScript.STADIUM;
 * stadium 1 starts the game at once, and stadiums 2 to 4 set a price and go through the unlock
 * check. A locked stadium opens a purchase confirmation if the balance covers the price, or a
 * get-coins dialog if it does not. processUnlockItem charges the price, unlocks the stadium and
 * starts, so a stadium button must set STADIUM and coinsRequired first.
 */
using UnityEngine;

public class StadiumSelectionMenuListener : MonoBehaviour {
	public UILabel coinsCounter;
	/// <summary>
	/// Holds the price of the last stadium 2 to 4 clicked, and is 0 before any such click.
	/// </summary>
	private float coinsRequired;
	public GameObject stadium2Lock;
	public GameObject stadium3Lock;
	public GameObject stadium4Lock;


	// Use this for initialization
	void Start () {
	
		if(ControllerScript.isItemUnlocked(GameConstants.STADIUM_2))
		{
			Destroy(stadium2Lock);
		}
		if(ControllerScript.isItemUnlocked(GameConstants.STADIUM_3))
		{
			Destroy(stadium3Lock);
		}
		if(ControllerScript.isItemUnlocked(GameConstants.STADIUM_4))
		{
			Destroy(stadium4Lock);
		}
		updateCoinsLabel();
	}

	/**
	 * Event listener on Back button click
	 */
	public void BackButtonClicked(){
		// Back returns to level selection in the play-levels mode and to game mode selection
		// otherwise.
		if(ControllerScript.GAME_MODE == GameConstants.GAME_MODE_PLAY_LEVELS)
		{
			Object startMenu =  Instantiate(Resources.Load("Menus/LevelSelectionMenu"));
			Destroy(transform.root.gameObject);
		}
		else
		{		
			Object startMenu =  Instantiate(Resources.Load("Menus/GameModeSelectionMenu"));
			Destroy(transform.root.gameObject);
		}

	}
	/**
	 * On click of Stadium buttons
	 */
	public void Stadium1ButtonClicked(){
		ControllerScript.STADIUM = GameConstants.STADIUM_1;
		startGame();

	}

	public void Stadium2ButtonClicked(){
		// The prices are 1000, 3000 and 5500 coins for stadiums 2, 3 and 4.
		coinsRequired = 1000;
		// The stadium is recorded before the unlock check, so the selection changes even when a
		// dialog opens instead of the game.
		ControllerScript.STADIUM = GameConstants.STADIUM_2;
		performUnlockCheckOnStadium();
	}

	public void Stadium3ButtonClicked(){
		coinsRequired = 3000;
		ControllerScript.STADIUM = GameConstants.STADIUM_3;
		performUnlockCheckOnStadium();
	}

	public void Stadium4ButtonClicked(){
		coinsRequired = 5500;
		ControllerScript.STADIUM = GameConstants.STADIUM_4;
		performUnlockCheckOnStadium();
	}



	/**
	 * Update coins value on the screen
	 * 
	 */
	private void updateCoinsLabel(){
		coinsCounter.text = ""+ControllerScript.getCoins();
	}

	/**
	 * Event listener for Start button click
	 */
	private void startGame(){
		Debug.Log("Load Game Play Scene");
		ControllerScript.LoadGamePlayScene();
	}
	/**
	 * Unlock the current stadium
	 */
	public void processUnlockItem(){
		// The price is deducted without a new balance check, which relies on the earlier check:
		// 4000 coins minus 3000 for stadium 3 leaves 1000.
		ControllerScript.updateCoins(ControllerScript.getCoins() - coinsRequired);
		ControllerScript.unlockItem(ControllerScript.STADIUM);
		startGame();
	}

	/**
	 * Check if the stadium is unlocked or not
	 */
	private void performUnlockCheckOnStadium(){
		if(!ControllerScript.isItemUnlocked(ControllerScript.STADIUM)){
			// An exact balance counts as enough, so 1000 coins can buy stadium 2 and leave 0.
			if(ControllerScript.getCoins() >= coinsRequired){
				Object dialogue =  Instantiate(Resources.Load("Dialogues/ConfirmPurchaseDialogue"));
			}
			else{
				Object dialogue =  Instantiate(Resources.Load("Dialogues/GetCoinsDialogue"));
			}
		}
		else{
			startGame();
		}
	}
	
}
