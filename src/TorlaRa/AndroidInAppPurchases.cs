/*
 * Wraps OpenIAB billing for Google Play behind one scene component and static entry points. Start
 * maps every SKU in the inspector list to the Google store and initializes OpenIAB with the public
 * key; PurchaseItem then records the SKU and starts the purchase. A successful purchase triggers
 * an inventory query for that SKU. When the inventory arrives, the purchase is consumed and the
 * caller, if it implements IinAppPurchaseEvents, is told through PurchaseSuccessful. Static fields
 * carry the pending SKU, the latest inventory and the callback between these handlers, so only one
 * purchase is tracked at a time.
 */
using UnityEngine;
using System.Collections.Generic;
using OnePF;

namespace TorlaRa
{
	/// <summary>
	/// AndroidInAppPurchases
	/// Attach this to a object in your scene
	/// Don't forget to add IinAppPurchaseEvents callbacks
	/// </summary>

	public class AndroidInAppPurchases : MonoBehaviour
	{
		/// <summary>
		/// Product IDs mapped in Start, each used as both the app SKU and the Google-store SKU.
		/// </summary>
		public string[] SKUs;
		public string googlePublicKey;
		/// <summary>
		/// SKU from the latest PurchaseItem call; the purchase and inventory handlers act on this
		/// value rather than on the SKU inside the event, so a second purchase started before the
		/// first completes replaces it.
		/// </summary>
		static string mCurrentPurchasedItem;
			
		/// <summary>
		/// Last non-null inventory received; mConsumeProduct reads it to find the purchase to
		/// consume.
		/// </summary>
		static Inventory _inventory = null;

		/// <summary>
		/// PurchaseItem's context cast to IinAppPurchaseEvents; it keeps the previous value when
		/// context is null and becomes null when context does not implement the interface.
		/// </summary>
		static IinAppPurchaseEvents callbackObj;

		/// <summary>
		/// following is for open iab billing
		/// </summary>
		void OnEnable() {
				
			Debug.Log("InAppPurchases::Removing Events..");
			// Removing before adding keeps each handler attached once even if OnEnable runs again
			// without a matching OnDisable; removing a handler that is not attached does nothing.
			OpenIABEventManager.billingSupportedEvent -= billingSupportedEvent;
			OpenIABEventManager.billingNotSupportedEvent -= billingNotSupportedEvent;
			OpenIABEventManager.queryInventorySucceededEvent -= queryInventorySucceededEvent;
			OpenIABEventManager.queryInventoryFailedEvent -= queryInventoryFailedEvent;
			OpenIABEventManager.purchaseSucceededEvent -= purchaseSucceededEvent;
			OpenIABEventManager.purchaseFailedEvent -= purchaseFailedEvent;
			OpenIABEventManager.consumePurchaseSucceededEvent -= consumePurchaseSucceededEvent;
			OpenIABEventManager.consumePurchaseFailedEvent -= consumePurchaseFailedEvent;
			
			OpenIABEventManager.billingSupportedEvent += billingSupportedEvent;
			OpenIABEventManager.billingNotSupportedEvent += billingNotSupportedEvent;
			OpenIABEventManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
			OpenIABEventManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
			OpenIABEventManager.purchaseSucceededEvent += purchaseSucceededEvent;
			OpenIABEventManager.purchaseFailedEvent += purchaseFailedEvent;
			OpenIABEventManager.consumePurchaseSucceededEvent += consumePurchaseSucceededEvent;
			OpenIABEventManager.consumePurchaseFailedEvent += consumePurchaseFailedEvent;	 
			Debug.Log("InAppPurchases::Adding Events..");
		}
			
		void OnDisable() {
			// Detaching here stops the static events from calling into this component while it is
			// disabled.
			OpenIABEventManager.billingSupportedEvent -= billingSupportedEvent;
			OpenIABEventManager.billingNotSupportedEvent -= billingNotSupportedEvent;
			OpenIABEventManager.queryInventorySucceededEvent -= queryInventorySucceededEvent;
			OpenIABEventManager.queryInventoryFailedEvent -= queryInventoryFailedEvent;
			OpenIABEventManager.purchaseSucceededEvent -= purchaseSucceededEvent;
			OpenIABEventManager.purchaseFailedEvent -= purchaseFailedEvent;
			OpenIABEventManager.consumePurchaseSucceededEvent -= consumePurchaseSucceededEvent;
			OpenIABEventManager.consumePurchaseFailedEvent -= consumePurchaseFailedEvent;	
			Debug.Log("InAppPurchases::Removing Events..");
		}
		
		// Use this for initialization
		void Start () {
			
			//map the sku items on OpenIAB
			for(int i=0; i<SKUs.Length; i++)
			{
				OpenIAB.mapSku(SKUs[i], OpenIAB_Android.STORE_GOOGLE, SKUs[i]);
			}
			
			// configuring in-app billing settings
			var options = new Options();
			// Timeouts are in milliseconds: 20 seconds for inventory checks and 10 for store
			// discovery.
			options.checkInventoryTimeoutMs = 20000;
			options.discoveryTimeoutMs = 10000;
			// Inventory is not checked at init; it is queried only after a purchase succeeds.
			options.checkInventory = false;
		    options.verifyMode = OptionsVerifyMode.VERIFY_EVERYTHING;
			options.storeKeys = new Dictionary<string, string> {
				{ OpenIAB_Android.STORE_GOOGLE, googlePublicKey}
			};
			// Prefers the store that installed the app, then falls back to the best match.
			options.storeSearchStrategy = SearchStrategy.INSTALLER_THEN_BEST_FIT;
			OpenIAB.init(options);
		}
		
		private static void QueryInventory(string sku)
		{
				Debug.Log("InAppPurchases::QueryInventory");
				// Queries just the one SKU; the result arrives in queryInventorySucceededEvent or
				// queryInventoryFailedEvent.
				OpenIAB.queryInventory(new[] { sku});
		}
		public static void PurchaseItem(string sku, MonoBehaviour context)
		{
			Debug.Log("InAppPurchases::PurchaseItem");
			
			if(context != null)
			{
				callbackObj= context as IinAppPurchaseEvents;
			}
			
			mCurrentPurchasedItem = sku;
			// Passes an empty developer payload with the purchase.
			OpenIAB.purchaseProduct(sku, string.Empty);
		}
		
		private static void mConsumeProduct(string sku)
		{
			// Does nothing if no inventory has arrived or the SKU has no recorded purchase, and in
			// that case the callback is not fired either.
			if (_inventory != null && _inventory.HasPurchase(sku))
			{
				OpenIAB.consumeProduct(_inventory.GetPurchase(sku));
				
				Debug.Log("InAppPurchases::consumeProduct");
				
				if(callbackObj!= null)
				{
					// Success is reported right after consumeProduct is requested, before
					// consumePurchaseSucceededEvent confirms the consumption.
					callbackObj.PurchaseSuccessful(sku);
					Debug.Log("InAppPurchases::callbackObj.PurchaseSuccessful");
				}
			}
		}
		
		//OpenIAB events callback notification
		
		void billingSupportedEvent() {
			
		}
		void billingNotSupportedEvent(string error) {
			Debug.Log("Billing not Supported. With Error::"+ error);
		}
		
		
		/// <summary>
		/// Stores the inventory and consumes the pending purchase; a null inventory is ignored and
		/// nothing is consumed.
		/// </summary>
		private static void queryInventorySucceededEvent(Inventory inventory) {
			if (inventory != null)
			{
				_inventory = inventory;

				mConsumeProduct(mCurrentPurchasedItem);
			}
		}
		
		void queryInventoryFailedEvent(string error) {
			Debug.Log("queryInventoryFailedEvent Failed. With Error::"+ error);
		}
		
		/// <summary>
		/// Ignores the Purchase it receives and queries the inventory for the pending SKU instead,
		/// which leads to consumption in queryInventorySucceededEvent.
		/// </summary>
		private static void purchaseSucceededEvent(Purchase purchase) {
			
			QueryInventory(mCurrentPurchasedItem);
			
		}
		
		/// <summary>
		/// Only logs; callbackObj gets no notice of the failure.
		/// </summary>
		void purchaseFailedEvent(int errorCode, string errorMessage) {
			
			Debug.Log("purchaseFailedEvent Failed. With Error::"+ errorMessage);

		}
		
		void consumePurchaseSucceededEvent(Purchase purchase) {
			
		}
		
		void consumePurchaseFailedEvent(string error) {
			Debug.Log("consumePurchaseFailedEvent Failed. With Error::"+ error);
		}
	}
}
