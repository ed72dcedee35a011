// Stand-in for the game's ad layer: there is no ad network here, so it prints the ad state.
using UnityEngine;

public class AdManager : MonoBehaviour {
	public void ChangeState() { Debug.Log("Ads: " + AdConstants.currentState); }
}
