/*
 * Drives the versus screen with Run commands, then reads its labels, sprites and slider and the
 * static values it writes to ControllerScript and GameConstants. Opponents and match length both
 * cycle through a fixed range, buying either spends coins or opens a dialog, and start or back
 * replaces the screen with gameplay or a mode menu.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

public class VersusTests : Scene {
	[Fact]
	public void QuickPlayShowsOpponentEight() {
		Run("pref myTeam Spain", "versus QUICK");
		Assert.Equal("Mexico", Text("team2Name"));
		Assert.Equal("Mexico", GameObject.Find("team2Flag").GetComponent<UISprite>().spriteName);
		// Quick play starts on opponent 8, Mexico.
		Assert.Equal("8", Text("RankLabel"));
		Assert.Equal("Spain", Text("team1Name"));
		Assert.Equal("80", Text("quicknessVal"));
		Assert.Equal(0.6f, GameObject.Find("kickSlider").GetComponent<UISlider>().value);
		Assert.Equal(8, ControllerScript.team2);
	}

	[Fact]
	public void OpponentsWrapBothWays() {
		// Going down from 8 wraps to 1, and going up from 1 wraps back to 8.
		Run("versus QUICK", "send VersusMenu buttonDownClicked");
		Assert.Equal("1", Text("RankLabel"));
		Assert.Equal("Brazil", Text("team2Name"));
		Assert.Equal(1, ControllerScript.team2);
		Run("send VersusMenu buttonUpClicked");
		Assert.Equal("8", Text("RankLabel"));
		Assert.Equal(8, ControllerScript.team2);
	}

	[Fact]
	public void MatchLengthWrapsAndIsSaved() {
		// Factor 5 is the top, so increasing wraps to 1 and decreasing from 1 returns to 5.
		Run("pref gamePlayTimeFactor 5", "versus QUICK", "send VersusMenu increaseTime");
		Assert.Equal("1", Text("timeLabel"));
		Assert.Equal(1, ControllerScript.getGamePlayTimeFactor());
		Run("send VersusMenu decreaseTime");
		Assert.Equal("5", Text("timeLabel"));
		Assert.Equal(5, ControllerScript.getGamePlayTimeFactor());
	}

	[Fact]
	public void StartSetsOpponentAndLoadsGameplay() {
		Run("versus QUICK", "send VersusMenu buttonDownClicked");
		// Cleared so the next assertion shows that starting writes the shown opponent back.
		ControllerScript.team2 = 0;
		Assert.Contains("LoadScene GamePlay", Run("send VersusMenu startMatchButtonClicked"));
		Assert.Equal(1, ControllerScript.team2);
		Assert.Null(GameObject.Find("VersusMenu"));
	}

	[Theory]
	[InlineData("QUICK", "MainMenu(Clone)")]
	[InlineData("SUDDEN_DEATH", "SuddenDeathTournament(Clone)")]
	[InlineData("LEAGUE", "LeaguaeLevelsMenu(Clone)")]
	[InlineData("WORLDCUP", "wcGroupStage(Clone)")]
	public void BackOpensTheModesMenu(string mode, string menu) {
		// Each mode returns to its own menu clone, and the versus screen and its labels must be
		// gone.
		Run("versus " + mode + " 2", "send VersusMenu backButtonClicked");
		Assert.NotNull(GameObject.Find(menu));
		Assert.Null(GameObject.Find("VersusMenu"));
		Assert.Null(GameObject.Find("team2Name"));
	}

	[Fact]
	public void BuyingWithEnoughCoinsUnlocksTheOpponent() {
		// Two steps up from 8 select opponent 6, and 600 - 500 = 100 left shows it costs 500.
		Run("pref coins 600", "versus QUICK", "send VersusMenu buttonUpClicked", "send VersusMenu buttonUpClicked",
			"send VersusMenu buyButtonClicked");
		Assert.Equal(100, GameConstants.getCoins());
		Assert.True(GameConstants.isItemUnlocked("Opponent_6"));
		Assert.Equal("100", Text("coinsLabel"));
	}

	[Fact]
	public void BuyingWithTooFewCoinsOpensTheDialog() {
		Run("pref coins 320", "versus QUICK", "send VersusMenu buttonUpClicked", "send VersusMenu buttonUpClicked",
			"send VersusMenu buyButtonClicked");
		// Against the 500 price, 320 coins leave 180 short, and the balance is not touched.
		Assert.Equal(180, GameConstants.neededCoins);
		Assert.Equal(320, GameConstants.getCoins());
		Assert.Equal("InSufficient Coins", Text("descriptionLabel"));
		// Reads the private static event by reflection: non-null means the dialog subscribed a
		// handler, and null after confirming means it was removed.
		FieldInfo handlers = typeof(InsufficientAmountDialogListener).GetField("AlertDialogConfirmButtonClicked", BindingFlags.Static | BindingFlags.NonPublic);
		Assert.NotNull(handlers.GetValue(null));
		Run("send InsufficientAmoutDialog(Clone) confirmButtonClicked");
		Assert.Null(handlers.GetValue(null));
		Assert.Null(GameObject.Find("InsufficientAmoutDialog(Clone)"));
	}

	[Fact]
	public void LeagueShowsTheLeagueTeam() {
		Run("versus LEAGUE 3");
		Assert.Equal("Riverside City", Text("team2Name"));
		Assert.Equal("3", Text("RankLabel"));
	}
}
