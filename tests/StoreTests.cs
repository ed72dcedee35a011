/*
 * Drives the Android and StoreKit billing wrappers with text commands through Run, then checks the
 * event lines and failure text in the output and the Android inventory. An Android purchase
 * succeeds only once its id is in the manager's paid list, and a restore reads the ids seeded into
 * the inventory's purchased list.
 */
using Xunit;

public class StoreTests : Scene {
	/// <summary>
	/// The tests treat both coin ids as consumable and the ad removal as kept after purchase.
	/// </summary>
	const string Pile = "com.bulky.sports.pileofcoins", Sack = "com.bulky.sports.sackofcoins", NoAds = "com.bulky.sports.disableads";
	/// <summary>
	/// Read through the singleton on every access, so it always reflects the manager's current
	/// inventory.
	/// </summary>
	static AndroidInventory Inventory { get { return AndroidInAppPurchaseManager.Instance.Inventory; } }

	[Fact]
	public void StartSetsTheStoreUp() {
		Assert.True(GameBillingManager.isInited);
	}

	[Fact]
	public void UnpaidPurchaseShowsTheResponse() {
		string output = Run("call GameBillingManager purchase " + Pile);
		// Pile was never added to the paid list, so the call reports response 1 and must raise no
		// event at all.
		Assert.Contains("[Product Purchase Failed] 1 purchase not paid", output);
		Assert.DoesNotContain("event", output);
	}

	[Fact]
	public void PaidCoinPackIsConsumedThenReported() {
		AndroidInAppPurchaseManager.Instance.paid.Add(Pile);
		Assert.Contains("event GameBillingManager.itemPurchaseSuccessfullEvent " + Pile, Run("call GameBillingManager purchase " + Pile));
		Assert.False(Inventory.IsProductPurchased(Pile));
	}

	[Fact]
	public void PaidAdRemovalStaysOwned() {
		AndroidInAppPurchaseManager.Instance.paid.Add(NoAds);
		Assert.Contains("event GameBillingManager.itemPurchaseSuccessfullEvent " + NoAds, Run("call GameBillingManager purchase " + NoAds));
		Assert.True(Inventory.IsProductPurchased(NoAds));
	}

	[Fact]
	public void RestoreReportsOwnedAndConsumesOnlyCoins() {
		Inventory.purchased.Add(NoAds);
		Inventory.purchased.Add(Sack);
		string output = Run("call GameBillingManager UpdateStoreData");
		// Owned ids are joined with "|" in the order they were added, and the newline shows the
		// list ends after Sack.
		Assert.Contains("event GameBillingManager.itemRestoreSuccessfullEvent " + NoAds + "|" + Sack + "\n", output);
		Assert.True(Inventory.IsProductPurchased(NoAds));
		Assert.False(Inventory.IsProductPurchased(Sack));
		Assert.DoesNotContain("Failed", output);
	}

	[Fact]
	public void RestoreWithNothingOwnedReportsEmpty() {
		Assert.Equal("event GameBillingManager.itemRestoreSuccessfullEvent \n", Run("call GameBillingManager UpdateStoreData"));
	}

	[Fact]
	public void StoreKitPurchaseFailsWithAnEmptyKey() {
		// The completion event carries an empty payload instead of the product id.
		Assert.Contains("event IOS_StoreKitManagerScript.itemPurchaseCompleteEvent \n", Run("call IOS_StoreKitManagerScript PurchaseItem " + Pile));
	}

	[Fact]
	public void StoreKitRestoreRaisesNoEvent() {
		Assert.DoesNotContain("event", Run("call IOS_StoreKitManagerScript RestoreProducts"));
	}

	[Fact]
	public void StoreKitSuccessRaisesTheKey() {
		Assert.Contains("event IOS_StoreKitManagerScript.itemPurchaseCompleteEvent " + Pile, Run("send IOS_StoreKitManager InAppSuccessfull " + Pile));
	}
}
