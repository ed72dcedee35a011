// Stand-in for the Android native plug-in's Google Play billing. There is no store here, so every
// purchase is unpaid; only a test's own call may mark a SKU paid or owned.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace SA.Common.Pattern {
	public abstract class Singleton<T> where T : class, new() {
		static T _instance;

		public static T instance { get { return _instance ?? (_instance = new T()); } }
	}
}

public class GooglePurchaseTemplate {
	public string SKU;
}

public class BillingResult {
	public const int RESPONSE_OK = 0, RESPONSE_USER_CANCELED = 1, RESPONSE_ITEM_NOT_OWNED = 8;

	public int response;
	public string message;
	public GooglePurchaseTemplate purchase;

	public BillingResult(int response, string message, string sku = null) {
		this.response = response;
		this.message = message;
		purchase = new GooglePurchaseTemplate { SKU = sku };
	}

	public bool isSuccess { get { return response == RESPONSE_OK; } }
}

public class AndroidInventory {
	public readonly HashSet<string> purchased = new HashSet<string>();

	public bool IsProductPurchased(string SKU) { return purchased.Contains(SKU); }
}

public class AndroidInAppPurchaseManager : SA.Common.Pattern.Singleton<AndroidInAppPurchaseManager> {
	public static event Action<BillingResult> ActionBillingSetupFinished = delegate { };
	public static event Action<BillingResult> ActionRetrieveProducsFinished = delegate { };
	public static event Action<BillingResult> ActionProductPurchased = delegate { };
	public static event Action<BillingResult> ActionProductConsumed = delegate { };

	public static AndroidInAppPurchaseManager Instance { get { return instance; } }

	public readonly AndroidInventory Inventory = new AndroidInventory();
	/// <summary>SKUs that a test has marked paid; nothing else adds to it.</summary>
	public readonly HashSet<string> paid = new HashSet<string>();
	readonly List<string> products = new List<string>();

	public void AddProduct(string SKU) { products.Add(SKU); }

	/// <summary>
	/// The key is ignored and setup always reports RESPONSE_OK. The plug-in's setup instead
	/// connects to Google Play billing, which can fail.
	/// </summary>
	public void LoadStore(string base64EncodedPublicKey) {
		ActionBillingSetupFinished(new BillingResult(BillingResult.RESPONSE_OK, "Billing connected"));
	}

	/// <summary>
	/// No details are fetched here; only the count of added SKUs is printed.
	/// </summary>
	public void RetrieveProducDetails() {
		Debug.Log("Billing: details of " + products.Count + " products loaded");
		ActionRetrieveProducsFinished(new BillingResult(BillingResult.RESPONSE_OK, "Products loaded"));
	}

	public void Purchase(string SKU) {
		if (!paid.Contains(SKU)) {
			ActionProductPurchased(new BillingResult(BillingResult.RESPONSE_USER_CANCELED, "purchase not paid", SKU));
			return;
		}
		Inventory.purchased.Add(SKU);
		ActionProductPurchased(new BillingResult(BillingResult.RESPONSE_OK, "purchased", SKU));
	}

	public void Consume(string SKU) {
		if (Inventory.purchased.Remove(SKU))
			ActionProductConsumed(new BillingResult(BillingResult.RESPONSE_OK, "consumed", SKU));
		else
			ActionProductConsumed(new BillingResult(BillingResult.RESPONSE_ITEM_NOT_OWNED, "item not owned", SKU));
	}
}
