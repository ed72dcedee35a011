using UnityEngine;



public class GoogleUIAnalytics : MonoBehaviour {



	// Use this for initialization
	void Awake () {
	
	}

	// Use this for initialization
	void Start () {

		  
	
	}
	

	/// <summary>
	/// These method bodies are empty, so calls record nothing.
	/// </summary>
	public void PurchaseTackingExample() {
	}

	public void LogScreen(string ScreenName) {
	}


	public void LogEvent(string LogEvent) {
	}
}
