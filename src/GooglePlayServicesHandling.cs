/*
 * Draws a debug menu of IMGUI buttons, each of which exercises one Android feature. The features
 * are the leaderboard and achievements screens, a remove-ads purchase, score submission, a local
 * notification, the rate and plain dialogs, a plus button and the profile link. Buttons that need
 * Play Games check the connection first.
 */
using UnityEngine;

using SA.Common.Pattern;


public class GooglePlayServicesHandling : MonoBehaviour {

 
	// Use this for initialization
	void Start () {


	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnGUI() {
		// Scales every control drawn after this line by two.
		GUI.matrix =  Matrix4x4.Scale(new Vector3(2, 2, 2));

				if(GUILayout.Button("Open Leaderboard")) {
						// When disconnected, this press only starts the connection, since the task
						// argument is ignored. The leaderboard opens on a later press, once
						// connected.
						if(!GooglePlayConnection.CheckState()) {
							GameObject.FindGameObjectWithTag("GooglePlayServices").GetComponent<GooglePlayServicesManager>().intializeGooglePlayServices("leaderboard");
						} else  {
						GooglePlayManager.instance.ShowLeaderBoardById(AndroidNativeConstants.leaderBoardKey);
						}
		}

		if(GUILayout.Button("Open Achievments")) {
						if(!GooglePlayConnection.CheckState()) {
							GameObject.FindGameObjectWithTag("GooglePlayServices").GetComponent<GooglePlayServicesManager>().intializeGooglePlayServices("achievements");
						} else  {
							GooglePlayManager.instance.ShowAchievementsUI();
						}
		}

		if(GUILayout.Button("In app")) {
			GameBillingManager.purchase(AndroidNativeConstants.INAPPKEY_REMOVEADS);
		}


		if(GUILayout.Button("Submit Score")) {
						if(GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED) {  
							// Submits the fixed score 60, and only while connected.
							GooglePlayManager.instance.SubmitScoreById(AndroidNativeConstants.leaderBoardKey, 60);
						}
		}

		if(GUILayout.Button("Local Notificatoins")) {
			NotificationApi.ScheduleLocalNotification(AndroidNativeConstants.comeBackTitle, AndroidNativeConstants.comeBackMessage, AndroidNativeConstants.comeBackMessageAfterSeconds);
		}

		if(GUILayout.Button("Rate Us Dialog")) {
		    AndroidRateUsPopUp.Create(AndroidNativeConstants.ratepopubTitle, AndroidNativeConstants.ratepopubMessage, "OK", "Later", "More Games", AndroidNativeConstants.ratepopubUrl);
		}

		if(GUILayout.Button(" Dialog")) {
		    AndroidDialog.Create(AndroidNativeConstants.ratepopubTitle, AndroidNativeConstants.ratepopubMessage, "Later", "More Games");
		}

		if(GUILayout.Button("Create Google Plus Button ")) {


			// Needs an object tagged GooglePlayServices that also carries a PlusApi component.
			GameObject.FindGameObjectWithTag("GooglePlayServices").GetComponent<PlusApi>().CreatePlusButton(AndroidNativeConstants.PlusUrl);
		}

	   if(GUILayout.Button("Open Facebook")) {
			AndroidNativeConstants.OpenFacebookPage();
	   }

	}


	
}
