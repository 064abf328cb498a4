// Stand-in for the replay recording service, which is not rebuilt: it keeps whether it records and prints
// what it would do.
using UnityEngine;

public class ReplayManagerScript {
	public static bool isRecording { get; private set; }

	public static void start() {
		isRecording = true;
		Debug.Log("Replay: recording");
	}

	public static void stop() {
		isRecording = false;
		Debug.Log("Replay: stopped");
	}

	public static void ShowView() {
		Debug.Log("Replay: showing the recorded videos");
	}
}
