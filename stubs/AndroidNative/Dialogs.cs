// Stand-in for the Android native plug-in's dialogs, toasts and +1 button. There is no device
// screen here: each prints what it would show.
using System;
using UnityEngine;

public static class AndroidMessage {
	public static void Create(string title, string message) { Debug.Log("[" + title + "] " + message); }
}

public static class AndroidDialog {
	public static void Create(string title, string message, string yes, string no) {
		Debug.Log("[" + title + "] " + message + " (" + yes + " / " + no + ")");
	}
}

public static class AndroidRateUsPopUp {
	public static void Create(string title, string message, string rate, string later, string moreGames, string url) {
		Debug.Log("[" + title + "] " + message + " (" + rate + " / " + later + " / " + moreGames + ") " + url);
	}
}

public static class AndroidToast {
	public static void ShowToastNotification(string text) { Debug.Log("Toast: " + text); }
}

public static class AN_PoupsProxy {
	public static void showMessage(string title, string message) { Debug.Log("[" + title + "] " + message); }
}

public enum AN_PlusBtnSize { STANDART }

public enum AN_PlusBtnAnnotation { INLINE }

public class AN_PlusButton {
	public event Action ButtonClicked = delegate { };
	readonly string url;

	public AN_PlusButton(string url, AN_PlusBtnSize size, AN_PlusBtnAnnotation annotation) { this.url = url; }

	/// <summary>
	/// This stub drops the gravity, so the button has no place on screen; the plug-in positions its
	/// button by it.
	/// </summary>
	public void SetGravity(TextAnchor gravity) { }

	public void Show() { Debug.Log("+1 button shown: " + url); }

	public void Hide() { Debug.Log("+1 button hidden"); }

	/// <summary>The player's tap on the button.</summary>
	public void Click() { ButtonClicked(); }
}
