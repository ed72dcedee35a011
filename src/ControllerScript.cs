using UnityEngine;
using UnityEngine.SceneManagement;

public class ControllerScript : MonoBehaviour {

	/// <summary>
	/// The player's team, empty until one is chosen.
	/// </summary>
	public static string team1Name = string.Empty;

	/// <summary>
	/// The opponent's number. 1..8 are the quick-play opponents by rank, 1 the strongest.
	/// </summary>
	public static int team2;

	// Flag sprites are named like the teams.
	private static string[] teamNames = { "Portugal", "Brazil", "Germany", "Spain", "Argentina", "France", "Italy", "England", "Mexico" };
	private static string[] leagueTeamNames = { "Harbour Rovers", "Northside United", "Old Town Athletic", "Riverside City",
		"Hilltop Rangers", "Eastgate Wanderers", "Market Street", "Dockyard Albion", "Park Lane Juniors" };

	public static string getTeamNameInt(int team) {
		return teamNames[team];
	}

	public static string getTeamNameIntForLeaguage(int team) {
		return leagueTeamNames[team];
	}

	/// <summary>
	/// The saved match length, 1..5.
	/// </summary>
	public static int getGamePlayTimeFactor() {
		return PlayerPrefs.GetInt("gamePlayTimeFactor", 1);
	}

	public static void setGamePlayTimeFactor(int factor) {
		PlayerPrefs.SetInt("gamePlayTimeFactor", factor);
		PlayerPrefs.Save();
	}

	public static void LoadGamePlayScene() {
		SceneManager.LoadScene("GamePlay");
	}

	/// <summary>
	/// Saved recording flag: 1 on, 0 off. Recording is on until it is switched off.
	/// </summary>
	public static bool isEveryPlayOn() {
		return PlayerPrefs.GetInt("isEveryPlayOn", 1) == 1;
	}

	public static void toggleisEveryPlayOnOff(int value) {
		PlayerPrefs.SetInt("isEveryPlayOn", value);
		PlayerPrefs.Save();
	}
}
