/*
 * Loads the level prefab for the current episode and level from Resources when the scene starts,
 * and chooses the HUD: the tutorial HUD only for episode 1 level 1, the simple HUD otherwise. The
 * summary routine ends a round by stopping this object's audio, restarting menu music, removing
 * the HUD, freezing time and opening either a rate prompt or the summary menu.
 */
using UnityEngine;

public class GamePlayManager : MonoBehaviour {
	private static GamePlayManager mInstance = null;

	public bool hitToTargetSuccessfull = false;

	// Target Parent
	private GameObject targetParents;

	public int hitsRemaining = 5, targetRemaining,score;

	public GameObject tutorHud,simpleHud;

	public void Awake(){
		// Awake shows the tutorial HUD by default, and Start then sets the final choice through
		// instantiateLevel once the level is known.
		tutorHud.SetActive(true);
		simpleHud.SetActive(false);
	}
	public static int abdus = 1;
	void Start () {
		
		instantiateLevel();
	}

	/**
     * Instantiating the current level from episode
     */
	public void instantiateLevel(){
	
		// The path is built from the shared episode and level numbers, so episode 2 level 3 loads
		// "Levels/Episode_2/Level3".
		Object levelReference =  Instantiate(Resources.Load("Levels/Episode_"+ControllerScript.CURRENT_PLAYING_EPISODE+"/Level"+ControllerScript.CURRENT_PLAYING_LEVEL));
		if(ControllerScript.CURRENT_PLAYING_EPISODE==1 &&ControllerScript.CURRENT_PLAYING_LEVEL==1){
			tutorHud.SetActive(true);
			simpleHud.SetActive(false);
		}
		else{
			tutorHud.SetActive(false);
			simpleHud.SetActive(true);
		}
	}

	/**
     * Display Summary dialog
     */
	private void displaySummaryDilog(){
		this.GetComponent<AudioSource>().Stop();
		MenuMusicController.instance.play();
		Destroy(GameObject.FindGameObjectWithTag("HUD"));
		// A time scale of zero halts physics and time-based updates while the summary or rate menu
		// is shown.
		Time.timeScale= 0;
		ControllerScript.numberOfTimesGameFinish++;
		// The rate check runs when the finish count is 2 or a multiple of 5; a count of 10 passes
		// (10 % 5 == 0), and 7 goes straight to the summary.
		if(ControllerScript.numberOfTimesGameFinish%5==0 || ControllerScript.numberOfTimesGameFinish== 2)
		{	
			if(!ControllerScript.hasUserRatedApp()){
				Object _RateUs = Instantiate(Resources.Load("SubMenus/RateUsMenu"));
			}else
			{
				Object summaryMenu =  Instantiate(Resources.Load("SubMenus/SummaryMenu"));
			}
		}
		else
		{
			Object summaryMenu =  Instantiate(Resources.Load("SubMenus/SummaryMenu"));
		}
	}
}
