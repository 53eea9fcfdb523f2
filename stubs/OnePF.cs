// Stand-in for the OnePF billing plug-in, which is not here and is not rebuilt. There is no store,
// so it answers unpaid: a purchase fails. Only a test's own call may set paymentAccepted; then
// purchases are owned until they are consumed.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace OnePF
{
	/// <summary>
	/// Billing plug-in imitated with static dictionaries: each answer comes back synchronously,
	/// inside the call, through the OpenIABEventManager delegates, rather than later, as the
	/// plug-in delivers it.
	/// </summary>
	public enum OptionsVerifyMode { VERIFY_EVERYTHING }

	public enum SearchStrategy { INSTALLER_THEN_BEST_FIT }

	public class Options
	{
		public int checkInventoryTimeoutMs;
		public int discoveryTimeoutMs;
		public bool checkInventory;
		public OptionsVerifyMode verifyMode;
		public Dictionary<string, string> storeKeys;
		public SearchStrategy storeSearchStrategy;
	}

	public static class OpenIAB_Android
	{
		public const string STORE_GOOGLE = "com.google.play";
	}

	public class Purchase
	{
		public string Sku;
	}

	public class Inventory
	{
		Dictionary<string, Purchase> purchases;

		internal Inventory(Dictionary<string, Purchase> purchases) { this.purchases = purchases; }

		public bool HasPurchase(string sku) { return purchases.ContainsKey(sku); }
		public Purchase GetPurchase(string sku) { return purchases[sku]; }
	}

	/// <summary>The billing answers; the scripts add and remove their handlers.</summary>
	public static class OpenIABEventManager
	{
		public static Action billingSupportedEvent;
		public static Action<string> billingNotSupportedEvent;
		public static Action<Inventory> queryInventorySucceededEvent;
		public static Action<string> queryInventoryFailedEvent;
		public static Action<Purchase> purchaseSucceededEvent;
		public static Action<int, string> purchaseFailedEvent;
		public static Action<Purchase> consumePurchaseSucceededEvent;
		public static Action<string> consumePurchaseFailedEvent;
	}

	public static class OpenIAB
	{
		/// <summary>Set by a test alone: the store takes payment.</summary>
		internal static bool paymentAccepted;

		static Dictionary<string, string> skus = new Dictionary<string, string>();
		static Dictionary<string, Purchase> owned = new Dictionary<string, Purchase>();

		/// <summary>
		/// storeName is ignored and only one store SKU is kept per SKU, where OpenIAB keeps a
		/// mapping for each store.
		/// </summary>
		public static void mapSku(string sku, string storeName, string storeSku) { skus[sku] = storeSku; }

		/// <summary>
		/// The options are ignored, and billing is reported as supported at once.
		/// </summary>
		public static void init(Options options)
		{
			Debug.Log("OpenIAB.init: " + skus.Count + " SKUs mapped");
			if (OpenIABEventManager.billingSupportedEvent != null) OpenIABEventManager.billingSupportedEvent();
		}

		public static void purchaseProduct(string sku, string developerPayload)
		{
			if (!paymentAccepted) {
				if (OpenIABEventManager.purchaseFailedEvent != null) OpenIABEventManager.purchaseFailedEvent(1, "unpaid: " + sku);
				return;
			}
			Purchase purchase = new Purchase();
			purchase.Sku = sku;
			owned[sku] = purchase;
			if (OpenIABEventManager.purchaseSucceededEvent != null) OpenIABEventManager.purchaseSucceededEvent(purchase);
		}

		public static void queryInventory(string[] inAppSkus)
		{
			Dictionary<string, Purchase> found = new Dictionary<string, Purchase>();
			foreach (string sku in inAppSkus) {
				if (owned.ContainsKey(sku)) found[sku] = owned[sku];
			}
			if (OpenIABEventManager.queryInventorySucceededEvent != null) OpenIABEventManager.queryInventorySucceededEvent(new Inventory(found));
		}

		public static void consumeProduct(Purchase purchase)
		{
			if (owned.Remove(purchase.Sku)) {
				if (OpenIABEventManager.consumePurchaseSucceededEvent != null) OpenIABEventManager.consumePurchaseSucceededEvent(purchase);
			} else if (OpenIABEventManager.consumePurchaseFailedEvent != null) {
				OpenIABEventManager.consumePurchaseFailedEvent("not owned");
			}
		}
	}
}
