// Stand-in for the analytics service, which is not here: it prints each event.
using UnityEngine;

public static class GameAnalyticsManager {
	public static void SendCustomEvent(string eventName) { Debug.Log("Analytics: " + eventName); }
}
