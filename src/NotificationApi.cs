/*
 * Wraps the Android notification manager singleton. A static call schedules a local notification
 * after the given number of seconds.
 */
using UnityEngine;


public class NotificationApi : MonoBehaviour {


	private int LastNotificationId = 0;

	private void Toast() {
		AndroidToast.ShowToastNotification("Hello Toast");
	}
	
	public static void  ScheduleLocalNotification(string title, string message, int seconds) {
		
			SA.Common.Pattern.Singleton<AndroidNotificationManager>.instance.ScheduleLocalNotification(title, message, seconds);
			
	}

	/// <summary>
	/// Subscribes before requesting, so the loaded id reaches OnNotificationIdLoaded.
	/// </summary>
	void LoadLaunchNotification() {
		SA.Common.Pattern.Singleton<AndroidNotificationManager>.instance.OnNotificationIdLoaded += OnNotificationIdLoaded;
		SA.Common.Pattern.Singleton<AndroidNotificationManager>.instance.LocadAppLaunchNotificationId();
	}

	void CancelAll() {
		SA.Common.Pattern.Singleton<AndroidNotificationManager>.instance.CancelAllLocalNotifications();
	}
	
	
	
	void OnNotificationIdLoaded (int notificationid) {
		AN_PoupsProxy.showMessage("Loaded", "App was laucnhed with notification id: "  + notificationid);
	}
}
