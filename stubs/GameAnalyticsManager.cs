// Stand-in for the analytics service, which is not rebuilt: it prints the event it would send.
using UnityEngine;

public class GameAnalyticsManager {
	public static void SendCustomEvent(string name, float value) {
		Debug.Log("Analytics: " + name + " = " + value);
	}
}
