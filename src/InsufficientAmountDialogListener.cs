/*
 * Fills the insufficient-coins dialog from static values set before it starts. On confirm it
 * raises the static click event, then destroys the dialog's whole root object.
 */
using UnityEngine;

public class InsufficientAmountDialogListener : MonoBehaviour {

	public delegate void OnClickEvent();

	public static event OnClickEvent AlertDialogConfirmButtonClicked;

	public static string descriptionText;

	public UILabel descriptionLabel;
	public GameObject closeButton;

	void Start() {
		descriptionLabel.text = descriptionText;
		closeButton.SetActive(AlertDialogManager.enableCloseButton);
	}

	public void confirmButtonClicked() {
		if (AlertDialogConfirmButtonClicked != null) {
			AlertDialogConfirmButtonClicked();
		}
		Destroy(transform.root.gameObject);
	}
}
