/*
 * Gives each test a fresh scene: the constructor wipes the shared static state that the host and
 * stubs keep, then rebuilds the scene through the host with its output swallowed. Output and Run
 * capture console text and turn newlines into \n so asserts can match literal strings. Parallel
 * runs are off because all of that state is static.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from a new scene built by the host, with no saved values.</summary>
public abstract class Scene {
	protected Scene() {
		GameObject.live.Clear();
		PlayerPrefs.DeleteAll();
		AndroidJavaObject.installedPackages.Clear();
		GooglePlayConnection.state = GPConnectionState.STATE_DISCONNECTED;
		AndroidNativeConstants.signupGooglePlayServices = 0;
		AndroidNativeConstants.getEmail = 0;
		GameConstants.wcknockoutMatch = 0;
		AndroidInAppPurchaseManager.Instance.paid.Clear();
		AndroidInAppPurchaseManager.Instance.Inventory.purchased.Clear();
		Output(Host.BuildScene);
	}

	protected static string Output(Action action) {
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try { action(); } finally { Console.SetOut(console); }
		return output.ToString().Replace(Environment.NewLine, "\n");
	}

	protected static string Run(params string[] commands) {
		return Output(() => { foreach (string c in commands) Host.Execute(c); });
	}

	protected static string Text(string name) { return GameObject.Find(name).GetComponent<UILabel>().text; }
}
