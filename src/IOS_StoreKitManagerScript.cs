/*
 * Bridges iOS StoreKit purchases: static calls pass item IDs to native functions linked into the
 * app, and the private callback methods take a result string and raise static events. A failed
 * purchase raises the same purchase event with an empty string, so subscribers must treat an empty
 * key as failure.
 */
using UnityEngine;
using System.Runtime.InteropServices;
using System;

public class IOS_StoreKitManagerScript : MonoBehaviour {
    public delegate void PurchaseCompleteEvent(string itemKey);

    public static event PurchaseCompleteEvent itemPurchaseCompleteEvent;

    public delegate void SuccessfullRestoreEvent(string itemKey);

    public static event SuccessfullRestoreEvent itemRestoreSuccessfullEvent;
    private void Awake()
    {
        
    }
    // Use this for initialization
    void Start()
    {
    }


    [DllImport("__Internal")]
    private static extern void _purchaseItem(string inApp_id);

    public static void PurchaseItem(string itemID)
    {
        _purchaseItem(itemID);
    }

    [DllImport("__Internal")]
    private static extern void _restoreNonConsumableItems();

    public static void RestoreProducts()
    {
        _restoreNonConsumableItems();
    }

    #region ManagserCallback

    private void InAppSuccessfull(string name)
    {
        // The null check skips raising the event when no handler is subscribed.
        if (itemPurchaseCompleteEvent != null)
            itemPurchaseCompleteEvent(name);
    }

    private void InAppFailed(string name)
    {
		Debug.Log (name + " InAppFailed KEY " + name);
		if (itemPurchaseCompleteEvent != null)
			itemPurchaseCompleteEvent(String.Empty);
    }
		
		private void RestoreSuccessfull(string name){
		Debug.Log (name + " Restore Success KEY " + name);
		if (itemRestoreSuccessfullEvent!= null)
			itemRestoreSuccessfullEvent (name);
		
	}
		/// <summary>
		/// Restore failure only logs, so restore listeners get no signal.
		/// </summary>
		private void RestoreFailed(string name){
		Debug.Log (name + " RestoreFailed");
	}

    #endregion
}
