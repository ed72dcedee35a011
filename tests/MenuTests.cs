/*
 * Drives the menu manager through host commands and checks which menu prefab is instantiated and
 * what the ad layer prints. Each test sets the static flags the menu start reads before issuing
 * its command, since the base scene does not reset isfirstTime.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Scene {
	[Fact]
	public void MainMenuWithATeamSendsBecomeActiveOnce() {
		GameConstants.isfirstTime = true;
		string first = Run("pref myTeam Spain", "menu MAIN_MENU");
		Assert.NotNull(GameObject.Find("MainMenu(Clone)"));
		// The newline-joined string requires OnBecomeActive to be printed directly before
		// OnMainMenu on the first start.
		Assert.Contains("Ads: OnBecomeActive\nAds: OnMainMenu\n", first);
		// isfirstTime is not reset between the two starts, and the second start must not print
		// OnBecomeActive again.
		string second = Run("menu MAIN_MENU");
		Assert.DoesNotContain("OnBecomeActive", second);
		Assert.Contains("Ads: OnMainMenu", second);
	}

	[Fact]
	public void MainMenuWithoutATeamOpensProfileSetup() {
		Run("menu MAIN_MENU");
		Assert.NotNull(GameObject.Find("PlayerProfileMenu(Clone)"));
		Assert.Null(GameObject.Find("MainMenu(Clone)"));
		Assert.Null(GameObject.Find("MenuScene"));
	}

	[Theory]
	[InlineData(0, "wcGroupStage(Clone)")]
	[InlineData(2, "wcKnockOuts(Clone)")]
	public void WorldCupOpensItsStage(int knockoutMatch, string menu) {
		GameConstants.wcknockoutMatch = knockoutMatch;
		Run("menu WORLDCUP_MENU");
		Assert.NotNull(GameObject.Find(menu));
	}

	[Theory]
	[InlineData(false, "PlayerProfileMenu(Clone)")]
	[InlineData(true, "MainMenu(Clone)")]
	public void OtherStatesAskForAProfile(bool named, string menu) {
		if (named) Run("pref playerName Sam", "pref playerAge 12");
		Run("menu MAP_MENU");
		Assert.NotNull(GameObject.Find(menu));
	}

	[Fact]
	public void FirstStartSendsTheEmailEvent() {
		GameConstants.isfirstTime = true;
		AndroidNativeConstants.getEmail = 1;
		Assert.Contains("Analytics: mainmenu:savingemail", Run("pref myTeam Spain", "menu LEAGUAE_MENU"));
		Assert.NotNull(GameObject.Find("LeaguaeLevelsMenu(Clone)"));
	}
}
