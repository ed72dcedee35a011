/*
 * Checks the Google Play, notification, Facebook, rating, +1 button and recording paths of the
 * services scripts. Each test presses GUI buttons or calls static methods through the host, then
 * reads the stubs' in-memory state or printed lines.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

public class ServicesTests : Scene {
	[Fact]
	public void OpenLeaderboardConnectsThenShows() {
		// The scene starts disconnected, so the first press only connects; the board is shown on
		// the second press.
		Assert.DoesNotContain("Leaderboard", Run("gui Open Leaderboard"));
		Assert.True(GooglePlayConnection.CheckState());
		Assert.Contains("Leaderboard leaderboard_score: best", Run("gui Open Leaderboard"));
	}

	[Fact]
	public void ScoresAreKeptOnlyWhileConnected() {
		// A score submitted before connecting is not recorded, so the board still reads 0, the
		// stub's value for an unknown board.
		Run("gui Submit Score");
		AndroidNativeConstants.SaveScoreinLeaderboard(70);
		Assert.Equal(0, GooglePlayManager.instance.GetLeaderBoard(AndroidNativeConstants.leaderBoardKey).score);
		// Opening achievements connects. Submit Score then records 60, and 70 replaces it later
		// because the stub keeps the highest score.
		Run("gui Open Achievments", "gui Submit Score");
		Assert.Equal(60, GooglePlayManager.instance.GetLeaderBoard(AndroidNativeConstants.leaderBoardKey).score);
		AndroidNativeConstants.SaveScoreinLeaderboard(70);
		Assert.Equal(70, GooglePlayManager.instance.GetLeaderBoard(AndroidNativeConstants.leaderBoardKey).score);
	}

	[Fact]
	public void ComeBackReminderIsScheduledForADay() {
		// 86400 s is 24 × 60 × 60, one day.
		Assert.Contains(" in 86400 s: Street Football: Lets Play Street Football Again", Run("gui Local Notificatoins"));
	}

	[Fact]
	public void FacebookOpensInTheAppOnlyWhenInstalled() {
		Assert.Contains("OpenURL http://facebook.com/\n", Run("gui Open Facebook"));
		Assert.Contains("OpenURL http://facebook.com/examplestudio\n", Output(GoogleDataSave.OpenFacebookPage));
		Run("install com.facebook.katana");
		Assert.Contains("OpenURL fb://profile/\n", Run("gui Open Facebook"));
		Assert.Contains("OpenURL fb://profile/000000000000000\n", Output(GoogleDataSave.OpenFacebookPage));
	}

	[Fact]
	public void RatedFlagIsSetByUserHasRatedApp() {
		Assert.False(AndroidNativeConstants.hasUserRatedApp());
		AndroidNativeConstants.userHasRatedApp();
		Assert.True(AndroidNativeConstants.hasUserRatedApp());
	}

	[Fact]
	public void StartConnectsOnlyWhenSignupIsSet() {
		Run("send GooglePlayServices Start");
		Assert.False(GooglePlayConnection.CheckState());
		AndroidNativeConstants.signupGooglePlayServices = 1;
		Assert.Contains("Player Authed", Run("send GooglePlayServices Start"));
		Assert.True(GooglePlayConnection.CheckState());
	}

	[Fact]
	public void PlusButtonIsCreatedShownAndHidden() {
		Assert.Contains("+1 button shown: " + AndroidNativeConstants.PlusUrl, Run("gui Create Google Plus Button", "send GooglePlayServices ShowPlusButton"));
		Assert.Contains("+1 button hidden", Run("send GooglePlayServices HidePlusButton"));
		PlusApi api = GameObject.Find("GooglePlayServices").GetComponent<PlusApi>();
		// plusButton is private, so reflection reaches it to simulate a tap, and the tap is
		// expected to hide the button.
		AN_PlusButton button = (AN_PlusButton)typeof(PlusApi).GetField("plusButton", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(api);
		Assert.Contains("+1 button hidden", Output(button.Click));
	}

	[Fact]
	public void RecordingStartsOncePausesResumesAndShows() {
		ReplayManager.stopRecording();
		string output = Run("call ReplayManager startRecording", "call ReplayManager startRecording", "call ReplayManager pauseRecording",
			"call ReplayManager resumeRecording", "call ReplayManager show");
		// The second startRecording adds no line, and show prints a stop before playing.
		Assert.Equal("Everyplay: recording started\nEveryplay: recording paused\nEveryplay: recording resumed\n"
			+ "Everyplay: recording stopped\nEveryplay: playing the last recording\n", output);
	}

	[Fact]
	public void ResumeBeforeStartDoesNothing() {
		// With the private iseverplaySupported flag forced to false, resume must print nothing.
		typeof(ReplayManager).GetField("iseverplaySupported", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, false);
		Assert.Equal("", Run("call ReplayManager resumeRecording"));
	}
}
