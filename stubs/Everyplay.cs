// Stand-in for the Everyplay recording SDK. Nothing is recorded here: the stand-in device supports
// recording, and each call prints what it does.
using UnityEngine;

public static class Everyplay {
	static bool recording, hasLastRecording;

	public static bool IsSupported() { return true; }

	public static bool IsRecordingSupported() { return true; }

	public static bool IsRecording() { return recording; }

	public static void StartRecording() { recording = true; Debug.Log("Everyplay: recording started"); }

	public static void StopRecording() {
		recording = false;
		hasLastRecording = true;
		Debug.Log("Everyplay: recording stopped");
	}

	public static void PauseRecording() { Debug.Log("Everyplay: recording paused"); }

	public static void ResumeRecording() { Debug.Log("Everyplay: recording resumed"); }

	public static void PlayLastRecording() {
		Debug.Log(hasLastRecording ? "Everyplay: playing the last recording" : "Everyplay: no recording to play");
	}
}
