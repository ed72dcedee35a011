using UnityEngine;
public class PlusApi : MonoBehaviour {
	#if UNITY_ANDROID
	private AN_PlusButton plusButton;
	#endif
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void CreatePlusButton( string PlusUrl){
		#if UNITY_ANDROID
		  plusButton = new AN_PlusButton(PlusUrl, AN_PlusBtnSize.STANDART, AN_PlusBtnAnnotation.INLINE);
		  plusButton.SetGravity (TextAnchor.UpperCenter);
		  plusButton.ButtonClicked +=  ButtonClicked;
		#endif
	}
	
	public void ShowPlusButton(){
        #if UNITY_ANDROID
		  plusButton.Show();
         #endif
	}
	
	public void HidePlusButton(){
		#if UNITY_ANDROID
		  plusButton.Hide();
		#endif
	}
	
	private void ButtonClicked() {
        #if UNITY_ANDROID
		  plusButton.Hide();
        #endif
    }
}
