using UnityEngine;

public class GameModeManager : MonoBehaviour {

	public enum GameMode { QUICK, SUDDEN_DEATH, WORLDCUP, LEAGUE };

	/// <summary>
	/// The mode the player chose. GameConstants derives from this class, so GameConstants.mode
	/// reads the same value.
	/// </summary>
	public static GameMode mode;
}
