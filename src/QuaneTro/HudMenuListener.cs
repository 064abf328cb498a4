/*
 * Runs the in-game HUD. It shows the level number, the coins, and the strokes left, which is the
 * par for the current episode and level minus the strokes used as read from GameScript. When one
 * stroke or fewer remains, it turns the counter red and offers a stroke purchase. Update
 * recomputes all of this every frame, Escape pauses the game and LeftControl triggers the buy.
 * GameScript is found by the "Game" tag in Start and then used without checks, so that object must
 * exist before the HUD starts.
 */
using UnityEngine;
namespace QuaneTro
{
	public class HudMenuListener : MonoBehaviour {

		public UILabel strokes;

		public UISprite strokesSpriteBG;

		public UILabel totalCoins;

		private GameScript m_gameScript;

		public UILabel levelNumber;
		public handRotation hr;
		public GameObject powerBar;
		public GameObject buyStrokeButton;
		public UISlider slideVal;
		public GameObject trailNode;
		public GameObject joyStickButton;
		/// <summary>
		/// Set before a LeftControl purchase and cleared when buyStrokeButtonClicked finishes, on
		/// both success and failure.
		/// </summary>
		private bool isBuyCompleted;
		// Use this for initialization
		void Start () {

			levelNumber.text = ""+ControllerScript.CURRENT_PLAYING_LEVEL;

			GameObject GameObj = GameObject.FindWithTag("Game");
			
			if(GameObj)
			{
				m_gameScript = GameObj.GetComponent<GameScript>();
			}

			totalCoins.text = "" + ControllerScript.getCoins().ToString();
			// The par table is zero-based, so episode 1 level 1 reads [0,0]. With a par of 4 and 3
			// strokes used, 1 is left and the buy button shows.
			if((GameConstants.parLevel[ControllerScript.CURRENT_PLAYING_EPISODE-1,ControllerScript.CURRENT_PLAYING_LEVEL-1] - m_gameScript.getNomStrokes()) <= 1)
			{
				buyStrokeButton.SetActive(true);
			}
			else
			{
				buyStrokeButton.SetActive(false);
			}
		}
		
		// Update is called once per frame
		void Update () {
					// A win or loss menu hides the buy button each frame; the check further down
					// keeps it hidden while either menu is open.
					if(GameObject.FindGameObjectWithTag("winMenu")!=null||GameObject.FindGameObjectWithTag("lossMenu")!=null)
					{
						buyStrokeButton.SetActive(false);
					}
			// The trail's z scale follows the slider, so 0.4 gives 2.
			trailNode.transform.localScale=new Vector3(trailNode.transform.localScale.x,trailNode.transform.localScale.y,slideVal.value*5);
			strokes.text = ""+ (GameConstants.parLevel[ControllerScript.CURRENT_PLAYING_EPISODE-1,ControllerScript.CURRENT_PLAYING_LEVEL-1]- m_gameScript.getNomStrokes());

			if((GameConstants.parLevel[ControllerScript.CURRENT_PLAYING_EPISODE-1,ControllerScript.CURRENT_PLAYING_LEVEL-1] - m_gameScript.getNomStrokes()) <= 1)
			{
				strokesSpriteBG.spriteName = "labelBGRed";
				// Even when strokes are low, the button shows only while neither a win menu nor a
				// loss menu exists.
				if((GameConstants.parLevel[ControllerScript.CURRENT_PLAYING_EPISODE-1,ControllerScript.CURRENT_PLAYING_LEVEL-1] - m_gameScript.getNomStrokes()) <= 1&&GameObject.FindGameObjectWithTag("winMenu")==null&&GameObject.FindGameObjectWithTag("lossMenu")==null)
				{
					Debug.Log("buyStrokeButton.SetActive(true);");
					buyStrokeButton.SetActive(true);
				}
				else
				{
					buyStrokeButton.SetActive(false);
				}
			}
			else
			{
				strokesSpriteBG.spriteName = "labelBG";
			}

			if(Input.GetKeyDown(KeyCode.Escape))
			{
				// The paused flag keeps repeated Escape presses from stacking pause menus. Replay
				// recording stops, just as it does with the pause button.
				if(!GameConfig.getPaused())
				{
					ReplayManagerScript.stop();
						Object menu = Instantiate(Resources.Load("SubMenus/PauseMenu"));
						GameManager.enterState(GameScript.State.PAUSE.ToString());
						GameConfig.setPaused(true);
				}
			}
			if(Input.GetKeyDown(KeyCode.LeftControl))
			{
				// A purchase is allowed only while the buy button is visible, so the key follows
				// the same conditions Update applies to the button.
				if(!isBuyCompleted&& buyStrokeButton.activeSelf)
				{
					isBuyCompleted = true;
					buyStrokeButtonClicked();
				}

			}
		}

		public void StartGame()
		{
			GameObject ball = GameObject.FindGameObjectWithTag("Player");
			GameObject cloneParticles = Instantiate(Resources.Load("Prefabs/CFX_GroundAura")) as GameObject;
			cloneParticles.transform.position = ball.transform.position;
			GameManager.enterState(GameScript.State.PLAY.ToString());
			GameObject go = GameObject.FindGameObjectWithTag("BtnStart");
			if(go != null){
				// Only in the scene named "t1" does the hand hint also start moving.
				if(Application.loadedLevelName=="t1")
				{
					go.SetActive(false);
					hr.move();
				}
				else{
					go.SetActive(false);
				}
			}
			//Start replay recording 
			ReplayManagerScript.start();

		}

		public void PauseButtonClicked()
		{
			
			ReplayManagerScript.stop();
			Object menu = Instantiate(Resources.Load("SubMenus/PauseMenu"));
			GameManager.enterState(GameScript.State.PAUSE.ToString());
			GameConfig.setPaused(true);
		}

		public void ShootButtonClicked()
		{
			GameObject.FindGameObjectWithTag("Player").GetComponent<BallScript>().fireBall(powerBar.GetComponent<UISlider>().value);
			// After each shot the power slider goes back to 0.1.
			powerBar.GetComponent<UISlider>().value = 0.1f;
			
		}
		 public void joystickClicked()
        {
          joyStickButton.SetActive(false);
        }

		public void buyStrokeButtonClicked()
		{
			if(ControllerScript.getCoins() >= ControllerScript.COINS_TO_BUY_A_STROKE)
			{
				// The price is deducted, and then the coin label is refreshed and pulsed down from
				// 1.5 scale over 0.3 seconds.
				ControllerScript.updateCoins(ControllerScript.getCoins() - ControllerScript.COINS_TO_BUY_A_STROKE);
				totalCoins.text = "" + ControllerScript.getCoins().ToString();
				iTween.ScaleFrom(totalCoins.gameObject, iTween.Hash("x", 1.5f, "y", 1.5f, "z" ,1.5f, "Time", 0.3f));
				buyStrokeButton.SetActive(false);
				// Lowering the used count returns one stroke: with par 4 and 4 used, 0 are left,
				// and after a buy 1 is left.
				m_gameScript.currentNumberOfStrokes--;
			}
			else{
				// The toast shows the shortfall; if the price were 50 and the balance 30, it would
				// say 20 more are needed.
				ToastDialogManager.message = "Not Enough Coins. " + (ControllerScript.COINS_TO_BUY_A_STROKE - ControllerScript.getCoins()) + " More Needed";
				Object toast = Instantiate(Resources.Load("SubMenus/Toast"));
				Debug.Log("Not enough coins");
			}
			isBuyCompleted = false;

		}
	}
}
