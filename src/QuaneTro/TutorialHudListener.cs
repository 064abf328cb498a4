/*
 * Runs the same HUD logic as the regular in-game HUD and also walks the player through the
 * controls. Start hides the joystick, hand pointer, power bar and shoot button. StartGame reveals
 * the joystick and the hand, and joystickClicked swaps the joystick for the power bar and moves
 * the hand there. powerBarClicked reveals the shoot button, and ShootButtonClicked fires the ball
 * and hides the hand. Each step reveals the control the next step needs, so the steps have to run
 * in that order. This HUD never starts or stops replay recording.
 */
using UnityEngine;
namespace QuaneTro
{
	public class TutorialHudListener : MonoBehaviour {

		public UILabel strokes;

		public UISprite strokesSpriteBG;

		public UILabel totalCoins;

		private GameScript m_gameScript;

		public UILabel levelNumber;
		public handRotation hr;
		public GameObject powerBar;
		public GameObject buyStrokeButton,joyStickButton,hand,shootbtn;
		public UISlider slideVal;
		public GameObject trailNode;
		private bool isBuyCompleted;
		// Use this for initialization
		void Start () {

			// All guided controls stay hidden until StartGame begins the sequence.
			joyStickButton.SetActive(false);
			hand.SetActive(false);
			powerBar.SetActive(false);
			shootbtn.SetActive(false);


			levelNumber.text = ""+ControllerScript.CURRENT_PLAYING_LEVEL;

			GameObject GameObj = GameObject.FindWithTag("Game");
			
			if(GameObj)
			{
				m_gameScript = GameObj.GetComponent<GameScript>();
			}

			totalCoins.text = "" + ControllerScript.getCoins().ToString();
			// Par minus strokes used decides the buy button, as in the regular HUD; par 3 with 2
			// used leaves 1, so the button shows.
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
			if(GameObject.FindGameObjectWithTag("winMenu")!=null||GameObject.FindGameObjectWithTag("lossMenu")!=null)
			{
				buyStrokeButton.SetActive(false);
			}
			// The trail's depth is the slider value times 5.
			trailNode.transform.localScale=new Vector3(trailNode.transform.localScale.x,trailNode.transform.localScale.y,slideVal.value*5);
			strokes.text = ""+ (GameConstants.parLevel[ControllerScript.CURRENT_PLAYING_EPISODE-1,ControllerScript.CURRENT_PLAYING_LEVEL-1]- m_gameScript.getNomStrokes());
			if((GameConstants.parLevel[ControllerScript.CURRENT_PLAYING_EPISODE-1,ControllerScript.CURRENT_PLAYING_LEVEL-1] - m_gameScript.getNomStrokes()) <= 1)
			{
				strokesSpriteBG.spriteName = "labelBGRed";
				// The button is shown only while strokes are low and no win or loss menu is
				// present.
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
				// The paused flag prevents duplicate pause menus, and unlike the regular HUD no
				// replay stop is involved.
				if(!GameConfig.getPaused())
				{
						Object menu = Instantiate(Resources.Load("SubMenus/PauseMenu"));
						GameManager.enterState(GameScript.State.PAUSE.ToString());
						GameConfig.setPaused(true);
				}
			}
				if(Input.GetKeyDown(KeyCode.LeftControl))
			{
				// The key buys only while the button is visible, and the flag is cleared again
				// inside buyStrokeButtonClicked.
				if(!isBuyCompleted&& buyStrokeButton.activeSelf){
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

			joyStickButton.SetActive(true);
			hand.SetActive(true);
			// For the first step the hand bobs horizontally between x -329 and -300.
			hand.gameObject.GetComponent<TweenPosition>().from.x=-329f;
			hand.gameObject.GetComponent<TweenPosition>().to.x=-300f;

			GameManager.enterState(GameScript.State.PLAY.ToString());
			GameObject go = GameObject.FindGameObjectWithTag("BtnStart");
			if(go != null){
				if(Application.loadedLevelName=="t1")
				{
					go.SetActive(false);
					hr.move();
				}
				else{
					go.SetActive(false);
				}
			}
		}
		
		public void PauseButtonClicked()
		{
			Object menu = Instantiate(Resources.Load("SubMenus/PauseMenu"));
			GameManager.enterState(GameScript.State.PAUSE.ToString());
			GameConfig.setPaused(true);
		}
        public void joystickClicked()
        {
          joyStickButton.SetActive(false);
          powerBar.SetActive(true);
           // The 180 degree turn on y mirrors the hand. Its tween then runs vertically from y -80
           // to 200 while x stays at 429.
           hand.transform.rotation=Quaternion.Euler(0f,180f,0f);
          hand.transform.localPosition=new Vector3(429f,-80f,0f);
          hand.gameObject.GetComponent<TweenPosition>().from.x=429f;
          hand.gameObject.GetComponent<TweenPosition>().to.x=429f;
          hand.gameObject.GetComponent<TweenPosition>().from.y=-80f;
          hand.gameObject.GetComponent<TweenPosition>().to.y=200f;
        }

        public void powerBarClicked()
        {
          shootbtn.SetActive(true);
          // The hand moves to (329, -247) and bobs horizontally between x 329 and 300 at a fixed
          // height.
          hand.transform.localPosition=new Vector3(329f,-247f,0f);
           hand.gameObject.GetComponent<TweenPosition>().from.x=329f;
          hand.gameObject.GetComponent<TweenPosition>().to.x=300f;
          hand.gameObject.GetComponent<TweenPosition>().from.y=-247f;
          hand.gameObject.GetComponent<TweenPosition>().to.y=-247f;
        }

		public void ShootButtonClicked()
		{
			GameObject.FindGameObjectWithTag("Player").GetComponent<BallScript>().fireBall(powerBar.GetComponent<UISlider>().value);
            // Hiding the hand after the shot ends the guided sequence; the power slider then
            // resets to 0.1.
            hand.SetActive(false);
			powerBar.GetComponent<UISlider>().value = 0.1f;
			
		}
		
		public void buyStrokeButtonClicked()
		{
			if(ControllerScript.getCoins() >= ControllerScript.COINS_TO_BUY_A_STROKE)
			{
				ControllerScript.updateCoins(ControllerScript.getCoins() - ControllerScript.COINS_TO_BUY_A_STROKE);
				totalCoins.text = "" + ControllerScript.getCoins().ToString();
				iTween.ScaleFrom(totalCoins.gameObject, iTween.Hash("x", 1.5f, "y", 1.5f, "z" ,1.5f, "Time", 0.3f));
				buyStrokeButton.SetActive(false);
				// One stroke is returned by lowering the used count, as in the regular HUD.
				m_gameScript.currentNumberOfStrokes--;
			}
			else{
				ToastDialogManager.message = "Not Enough Coins. " + (ControllerScript.COINS_TO_BUY_A_STROKE - ControllerScript.getCoins()) + " More Needed";
				Object toast = Instantiate(Resources.Load("SubMenus/Toast"));
				Debug.Log("Not enough coins");
			}
			// Clearing the flag allows the next LeftControl press to buy again.
			isBuyCompleted = false;
		}
	}
}
