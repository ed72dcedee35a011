using UnityEngine;

/// <summary>
/// Game-wide values and the player's saved coins, unlocks, profile and team, kept in PlayerPrefs.
/// </summary>
public class GameConstants : GameModeManager {

	// Opponent stats as whole-number percentages, 0..100.
	public static int ENEMY_SPEED_VALUE = 75;
	public static int ENEMY_ATTACK_VALUE = 70;
	public static int ENEMY_DEFENCE_VALUE = 65;
	public static int ENEMY_QUICKNESS_VALUE = 80;
	public static int ENEMY_KICK_VALUE = 60;

	/// <summary>
	/// True until the first menu start of this run.
	/// </summary>
	public static bool isfirstTime = true;

	/// <summary>
	/// 0 while the world cup is in its group stage.
	/// </summary>
	public static int wcknockoutMatch = 0;

	/// <summary>
	/// Coins the player lacks for the last purchase tried, for the insufficient-coins dialog.
	/// </summary>
	public static int neededCoins;

	public static int getCoins() {
		return PlayerPrefs.GetInt("coins", 0);
	}

	public static void updateCoins(int coins) {
		PlayerPrefs.SetInt("coins", coins);
		PlayerPrefs.Save();
	}

	public static bool isItemUnlocked(string itemName) {
		return PlayerPrefs.GetInt(itemName, 0) == 1;
	}

	public static void unlockItem(string itemName) {
		PlayerPrefs.SetInt(itemName, 1);
		PlayerPrefs.Save();
	}

	public static string getPlayerName() {
		return PlayerPrefs.GetString("playerName", string.Empty);
	}

	public static string getPlayerAge() {
		return PlayerPrefs.GetString("playerAge", string.Empty);
	}

	/// <summary>
	/// Loads the player's saved team into ControllerScript.team1Name, empty when none is saved.
	/// </summary>
	public static void loadMySelectedTeam() {
		ControllerScript.team1Name = PlayerPrefs.GetString("myTeam", string.Empty);
	}
}
