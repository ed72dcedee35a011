/*
 * Wraps the Everyplay recorder in static helpers that check recording state first, so starting
 * while recording or stopping while idle does nothing. Start stores recording support in a static
 * flag that resumeRecording depends on, so resume does nothing until some instance's Start has
 * run.
 */
using UnityEngine;

public class ReplayManager : MonoBehaviour {

	float updateInterval = 0.5F;
	private float accum   = 0; 
	private int   frames  = 0; 
	private float timeleft;

	private float fpsRate;

	static bool iseverplaySupported = false;



	// Use this for initialization
	void Start () {
	
		if (Everyplay.IsSupported () && Everyplay.IsRecordingSupported ()) {
			iseverplaySupported =true;
		}
	}

	public static void startRecording(){
		if (!Everyplay.IsRecording() && Everyplay.IsRecordingSupported()) {
			Everyplay.StartRecording();
		}
	}

	public static void stopRecording(){
		if (Everyplay.IsRecording()) {
			Everyplay.StopRecording();
		}
	}

	public static void pauseRecording(){
		if (Everyplay.IsRecording()) {
			Everyplay.PauseRecording();
		}
	}

	public static void resumeRecording(){
		if (iseverplaySupported) {
			Everyplay.ResumeRecording();
		}
	}

	/// <summary>
	/// Any active recording is stopped before the last one is played.
	/// </summary>
	public static void show(){
		stopRecording();
		Everyplay.PlayLastRecording();
	}
	
	// Update is called once per frame
	void Update () {
	}

	private void checkFPSforEveryPlay(){
		Debug.Log ("//// start recording.9 ");
		// This acts only when the controller reports the option on: it stops a running recording,
		// then switches the option off.
		if (ControllerScript.isEveryPlayOn ()) {
			if(Everyplay.IsRecording()){
				Debug.Log ("//// start recording. 8");
				stopRecording();
			}
			ControllerScript.toggleisEveryPlayOnOff(0);
		}
	}


}
