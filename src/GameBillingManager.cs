/*
 * Connects the game to the Android in-app billing plugin. init registers the product IDs,
 * subscribes to the purchase, consume and setup events, then loads the store with the public key.
 * After setup succeeds it requests product details, and once they arrive UpdateStoreData consumes
 * any owned coin packs and reports owned items through itemRestoreSuccessfullEvent. Coin packs are
 * consumed right after purchase and reach itemPurchaseSuccessfullEvent only when the consume
 * succeeds; other SKUs are reported at once. The static ListnersAdded flag stops Start from
 * running init a second time.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameBillingManager : MonoBehaviour {

	public delegate void SuccessfullPurchaseEvent(string  itemKey);
	public delegate void SuccessfullRestoreEvent(string  itemKey);

	
	public static event SuccessfullPurchaseEvent  itemPurchaseSuccessfullEvent = null;
	public static event SuccessfullRestoreEvent   itemRestoreSuccessfullEvent = null;


	private static bool _isInited = false;
	private static bool ListnersAdded = false;

	private static Dictionary<string, int> shop_items;

	void Start() {
		// init subscribes to the store's events, so a second start must not run it again.
		if(!ListnersAdded) {
			init();
		}
	}

	public static void init() {
	
		AndroidInAppPurchaseManager.Instance.AddProduct(AndroidNativeConstants.INAPPKEY_REMOVEADS);


		AndroidInAppPurchaseManager.Instance.AddProduct(AndroidNativeConstants.INAPPKEY_PILE_OF_COINS);
		AndroidInAppPurchaseManager.Instance.AddProduct(AndroidNativeConstants.INAPPKEY_BAG_OF_COINS);
		AndroidInAppPurchaseManager.Instance.AddProduct(AndroidNativeConstants.INAPPKEY_SACK_OF_COINS );
		AndroidInAppPurchaseManager.Instance.AddProduct(AndroidNativeConstants.INAPPKEY_PITCHER_OF_COINS);
		AndroidInAppPurchaseManager.Instance.AddProduct(AndroidNativeConstants.INAPPKEY_TRUNK_OF_COINS);
		
		
		// These two handlers stay attached for the life of the app, unlike the setup and retrieve
		// handlers, which remove themselves after one call.
		AndroidInAppPurchaseManager.ActionProductPurchased += OnProductPurchased;
		AndroidInAppPurchaseManager.ActionProductConsumed  += OnProductConsumed;


		AndroidInAppPurchaseManager.ActionBillingSetupFinished +=  OnBillingConnected;


		// The store is loaded last, after the handlers are attached, so that the setup result
		// reaches OnBillingConnected.
		AndroidInAppPurchaseManager.Instance.LoadStore(AndroidNativeConstants.base64EncodedPublicKey);

		ListnersAdded = true;
	}


	/// <summary>
	/// The outcome comes back through ActionProductPurchased to OnProductPurchased, not as a return
	/// value.
	/// </summary>
	public static void purchase(string SKU) {

		AndroidInAppPurchaseManager.Instance.Purchase(SKU);
		
	}


	public static void consume(string SKU) {
		
		AndroidInAppPurchaseManager.Instance.Consume(SKU);
		
	}

	
	//--------------------------------------
	// GET / SET
	//--------------------------------------
	
	
	public static bool isInited {
		get {
			return _isInited;
		}
	}


	/// <summary>
	/// For example, buying the bag of coins calls consume. Only a successful consume then runs
	/// OnProcessingConsumeProduct, which raises itemPurchaseSuccessfullEvent with that SKU. Any SKU
	/// not listed, such as remove-ads, is reported here straight away.
	/// </summary>
	private static void OnProcessingPurchasedProduct(GooglePurchaseTemplate purchase) {

		switch(purchase.SKU) {
			case AndroidNativeConstants.INAPPKEY_PILE_OF_COINS:
				consume(purchase.SKU);
				break;
			case AndroidNativeConstants.INAPPKEY_BAG_OF_COINS:
				consume(purchase.SKU);
				break;
			case AndroidNativeConstants.INAPPKEY_SACK_OF_COINS:
				consume(purchase.SKU);
				break;
			case AndroidNativeConstants.INAPPKEY_PITCHER_OF_COINS:
				consume(purchase.SKU);
				break;
			case AndroidNativeConstants.INAPPKEY_TRUNK_OF_COINS:
				consume(purchase.SKU);
				break;
			default:
				// The event is null when nothing is subscribed, so it is checked before it is
				// raised.
				if(itemPurchaseSuccessfullEvent != null) {
					itemPurchaseSuccessfullEvent(purchase.SKU);
				}
				break;
		}

	}


	/// <summary>
	/// A consumed pack is reported through the same purchase event, so subscribers see a coin pack
	/// only after it has been consumed.
	/// </summary>
	private static void OnProcessingConsumeProduct(GooglePurchaseTemplate purchase) {

		if(itemPurchaseSuccessfullEvent != null) {
			itemPurchaseSuccessfullEvent(purchase.SKU);
		}
		
	}

	
	//--------------------------------------
	// EVENTS
	//--------------------------------------
	
	
	
	private static void OnProductPurchased(BillingResult result) {
		
	
		if (result.isSuccess) {
			OnProcessingPurchasedProduct(result.purchase);
		} else {
			// On failure no event is raised; the user sees the response code and message instead.
			AndroidMessage.Create("Product Purchase Failed", result.response.ToString() + " " + result.message);
		}
	}

	
	private static void OnProductConsumed(BillingResult result) {
		
		
		if (result.isSuccess) {
			OnProcessingConsumeProduct(result.purchase);
		} else {
			AndroidMessage.Create("Product Cousume Failed", result.response.ToString() + " " + result.message);
		}
		
		
		
	}
	
	private static void OnBillingConnected(BillingResult result) {
		
		// The handler removes itself first, so it runs once per setup.
		AndroidInAppPurchaseManager.ActionBillingSetupFinished -= OnBillingConnected;
		
		if (result.isSuccess) {
			// The handler is subscribed before the request, so the result reaches it.
			AndroidInAppPurchaseManager.ActionRetrieveProducsFinished += OnRetrieveProductsFinised;
			AndroidInAppPurchaseManager.Instance.RetrieveProducDetails();
		}
	}
	
	private static void OnRetrieveProductsFinised(BillingResult result) {
		
		
		// The handler is removed even on failure; isInited then stays false.
		AndroidInAppPurchaseManager.ActionRetrieveProducsFinished -= OnRetrieveProductsFinised;
		
		if (result.isSuccess) {
			
			UpdateStoreData();
			_isInited = true;
		}
		
	}


	/// <summary>
	/// Builds a pipe-joined list of owned SKUs in a fixed order: remove-ads, trunk, sack, pitcher,
	/// bag, pile. For example, owning remove-ads and the bag gives remove-ads SKU + "|" + bag SKU.
	/// Owning only the sack gives "|" + sack SKU, with a leading pipe, because only remove-ads is
	/// added without one.
	/// </summary>
	public static void UpdateStoreData () {


		string restoredItems = string.Empty;
		
		if(AndroidInAppPurchaseManager.Instance.Inventory.IsProductPurchased(AndroidNativeConstants.INAPPKEY_REMOVEADS)) {

			restoredItems+=AndroidNativeConstants.INAPPKEY_REMOVEADS;
		}

		
		if(AndroidInAppPurchaseManager.Instance.Inventory.IsProductPurchased(AndroidNativeConstants.INAPPKEY_TRUNK_OF_COINS)) {
		
			// Each consume here also raises, once it succeeds, itemPurchaseSuccessfullEvent for
			// that SKU through OnProductConsumed, in addition to its entry in the restore string.
			consume(AndroidNativeConstants.INAPPKEY_TRUNK_OF_COINS);
			restoredItems+= "|" + AndroidNativeConstants.INAPPKEY_TRUNK_OF_COINS;
		}



		if(AndroidInAppPurchaseManager.Instance.Inventory.IsProductPurchased(AndroidNativeConstants.INAPPKEY_SACK_OF_COINS)) {

			consume(AndroidNativeConstants.INAPPKEY_SACK_OF_COINS);
			restoredItems+= "|" + AndroidNativeConstants.INAPPKEY_SACK_OF_COINS;
		}

		
		if(AndroidInAppPurchaseManager.Instance.Inventory.IsProductPurchased(AndroidNativeConstants.INAPPKEY_PITCHER_OF_COINS)) {

			consume(AndroidNativeConstants.INAPPKEY_PITCHER_OF_COINS);

			restoredItems+= "|" + AndroidNativeConstants.INAPPKEY_PITCHER_OF_COINS;
		}



		if(AndroidInAppPurchaseManager.Instance.Inventory.IsProductPurchased(AndroidNativeConstants.INAPPKEY_BAG_OF_COINS)) {

			consume(AndroidNativeConstants.INAPPKEY_BAG_OF_COINS);
			restoredItems+= "|" + AndroidNativeConstants.INAPPKEY_BAG_OF_COINS;
		}


	
		if(AndroidInAppPurchaseManager.Instance.Inventory.IsProductPurchased(AndroidNativeConstants.INAPPKEY_PILE_OF_COINS)) {	
			
			consume(AndroidNativeConstants.INAPPKEY_PILE_OF_COINS);
			restoredItems+= "|" + AndroidNativeConstants.INAPPKEY_PILE_OF_COINS;
		}



		// The event is raised even when nothing is owned, and then it carries an empty string.
		if(itemRestoreSuccessfullEvent != null) {
			itemRestoreSuccessfullEvent(restoredItems);
		}
	}
}
