using UnityEngine;

public class AlertDialogManager : MonoBehaviour {

	/// <summary>
	/// Read by a dialog when it starts, to show or hide its close button.
	/// </summary>
	public static bool enableCloseButton;
}
