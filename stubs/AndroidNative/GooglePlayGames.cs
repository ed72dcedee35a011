// Stand-in for the Android native plug-in's Google Play Games and notifications. Neither the
// service nor a device is here: sign-in always succeeds, and boards and reminders are kept in memory.
using System;
using System.Collections.Generic;
using UnityEngine;
using SA.Common.Pattern;

public enum GPConnectionState { STATE_DISCONNECTED, STATE_CONNECTED }

public class GooglePlayConnection : Singleton<GooglePlayConnection> {
	public static GPConnectionState state;
	public static event Action ActionPlayerConnected = delegate { };
	/// <summary>Raised for a failed sign-in, which the stand-in never has.</summary>
	public static event Action ActionPlayerDisconnected = delegate { };

	public static bool CheckState() { return state == GPConnectionState.STATE_CONNECTED; }

	public void connect() {
		state = GPConnectionState.STATE_CONNECTED;
		ActionPlayerConnected();
	}
}

public class GPLeaderBoard {
	public string id;
	public long score;
}

public class GooglePlayManager : Singleton<GooglePlayManager> {
	readonly Dictionary<string, long> best = new Dictionary<string, long>();

	public void SubmitScore(string leaderboardName, long score) { SubmitScoreById(leaderboardName, score); }

	public void SubmitScoreById(string leaderboardId, long score) {
		if (!best.TryGetValue(leaderboardId, out long old) || score > old) best[leaderboardId] = score;
	}

	public GPLeaderBoard GetLeaderBoard(string leaderboardId) {
		best.TryGetValue(leaderboardId, out long score);
		return new GPLeaderBoard { id = leaderboardId, score = score };
	}

	public void ShowLeaderBoardById(string leaderboardId) {
		Debug.Log("Leaderboard " + leaderboardId + ": best " + GetLeaderBoard(leaderboardId).score);
	}

	public void ShowAchievementsUI() { Debug.Log("Achievements"); }
}

public class AndroidNotificationManager : Singleton<AndroidNotificationManager> {
	public event Action<int> OnNotificationIdLoaded = delegate { };
	public readonly Dictionary<int, string> scheduled = new Dictionary<int, string>();
	int lastId;

	public int ScheduleLocalNotification(string title, string message, int seconds) {
		scheduled[++lastId] = title + ": " + message;
		Debug.Log("Notification " + lastId + " in " + seconds + " s: " + scheduled[lastId]);
		return lastId;
	}

	/// <summary>The stand-in app was not launched from a notification: 0.</summary>
	public void LocadAppLaunchNotificationId() { OnNotificationIdLoaded(0); }

	public void CancelAllLocalNotifications() { scheduled.Clear(); }
}
