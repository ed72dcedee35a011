using UnityEngine;

public class itemsPriceMenu : MonoBehaviour {

	/// <summary>
	/// Unlock price of each opponent, indexed by rank 1..8; rank 8 is free and 0 is unused.
	/// </summary>
	public static int[] unlockEnemyPrice = { 0, 2000, 1500, 1200, 1000, 800, 500, 300, 0 };
}
