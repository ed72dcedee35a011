// Stand-in for the NGUI widgets and localization, outside code that can't be had here.
using UnityEngine;

public class UILabel : MonoBehaviour {
	public string text = "";
}

public class UISprite : MonoBehaviour {
	public string spriteName = "";
}

public class UISlider : MonoBehaviour {
	/// <summary>0..1</summary>
	public float value;
}

public class UILocalize : MonoBehaviour {
	public string key;

	internal void OnLocalize() {
		// No translation tables ship with the game, so the label shows its key.
		UILabel label = GetComponent<UILabel>();
		if (label != null && key != null) label.text = key;
	}
}

public static class Localization {
	public static string language = "English";

	/// <summary>Selects the language and re-localizes every live UILocalize.</summary>
	public static void LoadAndSelect(string value) {
		language = value;
		foreach (GameObject g in GameObject.live.ToArray()) {
			UILocalize localize = g.GetComponent<UILocalize>();
			if (localize != null) localize.OnLocalize();
		}
	}
}
