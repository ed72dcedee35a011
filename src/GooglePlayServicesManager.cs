/*
 * Subscribes to the Play Games connection events and connects on Start only when
 * signupGooglePlayServices is 1. Otherwise it waits for intializeGooglePlayServices.
 */
using UnityEngine;

using SA.Common.Pattern;

public class GooglePlayServicesManager : MonoBehaviour {
	


	private GPLeaderBoard loadedLeaderBoard;
	private string playerLabel = "Player disconnected";

	private int score = 100;
	// Use this for initialization
	void Start () {
		
		GooglePlayConnection.ActionPlayerConnected += OnAuth;
		GooglePlayConnection.ActionPlayerDisconnected += OnAuthFailed;

		if(AndroidNativeConstants.signupGooglePlayServices == 1) {	
			intializeGooglePlayServices(string.Empty);
		}
		
	}
	
	/// <summary>
	/// Every call connects; the task argument is not used.
	/// </summary>
	public void intializeGooglePlayServices(string task) {
		GooglePlayConnection.instance.connect();
	}
	
	
	void OnScoreListLoaded () {
		loadedLeaderBoard = GooglePlayManager.instance.GetLeaderBoard(AndroidNativeConstants.leaderBoardKey);
	}
	
	
	void OnAuth() {
		Debug.Log("Player Authed");
		
	}
	
	void OnAuthFailed() {
		Debug.Log("Player auntification failed");
	}
}
