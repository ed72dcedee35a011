// The engine's part for the game's scripts: builds the scene, sends Awake and Start, and passes
// on the player's input, one command a line.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Host {
	/// <summary>
	/// Printed for any line that no case accepts. That includes a known command with too few words,
	/// since its when guard sends it to default.
	/// </summary>
	const string Usage = "usage: send OBJECT METHOD [ARG] | call CLASS METHOD [ARG] | gui LABEL | menu STATE"
		+ " | versus MODE [TEAM2] | pref KEY VALUE | install PACKAGE | show";

	// Prints each event of the store scripts: the store screen that listens to them is not part of this code.
	static Host() {
		// Runs once, before Host is first used, so each raised event prints one line with its key.
		GameBillingManager.itemPurchaseSuccessfullEvent += key => Console.WriteLine("event GameBillingManager.itemPurchaseSuccessfullEvent " + key);
		GameBillingManager.itemRestoreSuccessfullEvent += key => Console.WriteLine("event GameBillingManager.itemRestoreSuccessfullEvent " + key);
		IOS_StoreKitManagerScript.itemPurchaseCompleteEvent += key => Console.WriteLine("event IOS_StoreKitManagerScript.itemPurchaseCompleteEvent " + key);
		IOS_StoreKitManagerScript.itemRestoreSuccessfullEvent += key => Console.WriteLine("event IOS_StoreKitManagerScript.itemRestoreSuccessfullEvent " + key);
	}

	public static void Main() {
		// The scene must exist before the first command, because gui and send look objects up in
		// it.
		BuildScene();
		string line;
		while ((line = Console.ReadLine()) != null) Execute(line);
	}

	/// <summary>The objects that the game's scenes and prefabs would hold, sent Awake and Start.</summary>
	public static void BuildScene() {
		// The GooglePlayServices tag is what the gui command searches for, so this object is the
		// one that receives each OnGUI.
		GameObject services = Make("GooglePlayServices", "GooglePlayServices", typeof(GooglePlayServicesManager), typeof(PlusApi),
			typeof(GooglePlayServicesHandling), typeof(GameBillingManager), typeof(NotificationApi), typeof(ReplayManager));
		GameObject ui = Make("UI", "UI", typeof(AdManager));
		GameObject header = Make("Header", "Header", typeof(HeaderMenuListener));
		GameObject storeKit = Make("IOS_StoreKitManager", "Untagged", typeof(IOS_StoreKitManagerScript));
		GameObject[] scene = { services, ui, header, storeKit };
		// Every object gets Awake before any object gets Start, so a Start may use what another
		// script's Awake set up.
		foreach (GameObject g in scene) g.SendMessage("Awake");
		foreach (GameObject g in scene) g.SendMessage("Start");
	}

	static GameObject Make(string name, string tag, params Type[] components) {
		GameObject g = new GameObject(name) { tag = tag };
		// Fields are wired as each script is added, before Awake runs. A type that is not a
		// MonoBehaviour makes the cast throw.
		foreach (Type t in components) Wire((MonoBehaviour)g.AddComponent(t));
		return g;
	}

	/// <summary>Gives each widget or object field of the script a child object, as its prefab would.</summary>
	static void Wire(MonoBehaviour script) {
		// Only public instance fields declared by the script's own class are filled; inherited
		// fields stay null.
		foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)) {
			// IsSubclassOf excludes Component itself, so a field typed as plain Component is
			// skipped too.
			if (f.FieldType != typeof(GameObject) && !f.FieldType.IsSubclassOf(typeof(Component))) continue;
			GameObject child = new GameObject(f.Name);
			child.transform.parent = script.transform;
			// For example, a UILabel field named coinsLabel gets a child object called coinsLabel
			// holding a new UILabel. A GameObject field gets the bare child.
			f.SetValue(script, f.FieldType == typeof(GameObject) ? child : child.AddComponent(f.FieldType));
		}
	}

	public static void Execute(string line) {
		// The line splits into at most four pieces, so the argument keeps its spaces: "send Header
		// M a b" gives arg "a b". Empty pieces from repeated spaces are dropped.
		string[] w = line.Split(' ', 4, StringSplitOptions.RemoveEmptyEntries);
		string arg = w.Length > 3 ? w[3] : null;
		// One-word lines such as show fall to default.
		switch (w.Length < 2 ? "" : w[0]) {
			case "send" when w.Length > 2:
				GameObject target = GameObject.Find(w[1]);
				if (target == null) Console.WriteLine("no object " + w[1]);
				else target.SendMessage(w[2], arg);
				break;
			case "call" when w.Length > 2:
				// The class is looked up in the game's assembly. Among its public static methods,
				// the first with the given name is chosen, taking one parameter when an argument
				// is given and none otherwise.
				MethodInfo m = typeof(GameConstants).Assembly.GetType(w[1])?.GetMethods(BindingFlags.Public | BindingFlags.Static)
					.FirstOrDefault(x => x.Name == w[2] && x.GetParameters().Length == (arg == null ? 0 : 1));
				if (m == null) Console.WriteLine("no method " + w[1] + "." + w[2]);
				else m.Invoke(null, arg == null ? null : new[] { Convert.ChangeType(arg, m.GetParameters()[0].ParameterType) });
				break;
			case "gui":
				// Everything after "gui " is the label, so its spaces are kept. pressed lasts for
				// this one OnGUI pass and is then cleared, so no later Button call returns true.
				GUILayout.pressed = line.Substring(4).Trim();
				// Only the object tagged GooglePlayServices gets OnGUI; if there is no such
				// object, this throws.
				GameObject.FindGameObjectWithTag("GooglePlayServices").SendMessage("OnGUI");
				GUILayout.pressed = null;
				break;
			case "menu":
				// An unknown state name makes Enum.Parse throw. Each menu command adds another
				// MenuScene object and runs its Start.
				MenuManager.state = Enum.Parse<MenuManager.MenuState>(w[1]);
				new GameObject("MenuScene").AddComponent<MenuManager>().gameObject.SendMessage("Start");
				break;
			case "versus":
				GameConstants.mode = Enum.Parse<GameConstants.GameMode>(w[1]);
				// Without a second word, team2 keeps its earlier value.
				if (w.Length > 2) ControllerScript.team2 = int.Parse(w[2]);
				GameObject versus = new GameObject("VersusMenu");
				SelectEnemyPlayerScript screen = versus.AddComponent<SelectEnemyPlayerScript>();
				Wire(screen);
				// Wire gave team2Name its own child object, and the localizer goes on that same
				// object before Awake runs.
				screen.team2Name.gameObject.AddComponent<UILocalize>();
				versus.SendMessage("Awake");
				break;
			case "pref" when w.Length > 2:
				// A value that parses as an int is saved with SetInt and reads back only through
				// GetInt. Anything else is saved as the raw rest of the line, so "pref playerName
				// Sam Lee" keeps "Sam Lee".
				if (int.TryParse(w[2], out int number)) PlayerPrefs.SetInt(w[1], number);
				else PlayerPrefs.SetString(w[1], line.Split(' ', 3)[2]);
				break;
			case "install":
				AndroidJavaObject.installedPackages.Add(w[1]);
				break;
			default:
				if (line.Trim() == "show") Show();
				else Console.WriteLine(Usage);
				break;
		}
		// The insufficient-coins dialog's prefab holds its listener.
		GameObject dialog = GameObject.Find("InsufficientAmoutDialog(Clone)");
		// This check runs after every command. Testing for an existing listener keeps a dialog
		// from being wired and started twice. Instantiate copies no components, which is why the
		// listener is added here.
		if (dialog != null && dialog.GetComponent<InsufficientAmountDialogListener>() == null) {
			Wire(dialog.AddComponent<InsufficientAmountDialogListener>());
			dialog.SendMessage("Start");
		}
	}

	static void Show() {
		foreach (GameObject g in GameObject.live) {
			// A label's text wins over a sprite name, which wins over a slider value. An object
			// with none of these prints its name alone.
			string widget = g.GetComponent<UILabel>()?.text ?? g.GetComponent<UISprite>()?.spriteName ?? g.GetComponent<UISlider>()?.value.ToString();
			// Objects print in the order they were made. Any object with a parent is indented two
			// spaces, whatever its depth.
			Console.WriteLine((g.transform.parent == null ? "" : "  ") + g.name + (g.activeSelf ? "" : " (inactive)") + (widget == null ? "" : ": " + widget));
		}
	}
}
