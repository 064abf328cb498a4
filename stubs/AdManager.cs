// Stand-in for the ad service, which is not rebuilt: it prints the ad state it would act on.
using UnityEngine;

public class AdManager : MonoBehaviour {
	public void ChangeState() {
		Debug.Log("Ads: " + AdConstants.currentState);
		if(AdConstants.currentState == AdConstants.States.OnBecomeActive)
		{
			// Later showings of the main menu are no longer the first.
			AdConstants.isfirstTime = false;
		}
	}
}
