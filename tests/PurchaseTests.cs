/*
 * Runs the Android purchase wrapper against OpenIAB in StoreScene, with Buyer recording the SKU
 * passed to PurchaseSuccessful.
 */
using System.IO;
using OnePF;
using TorlaRa;
using UnityEngine;
using Xunit;

public class PurchaseTests
{
	public class Buyer : MonoBehaviour, IinAppPurchaseEvents
	{
		public string bought;

		public void PurchaseSuccessful(string SKU) { bought = SKU; }
	}

	static Buyer Shop(StringWriter output)
	{
		Scene.Load("StoreScene");
		AndroidInAppPurchases purchases = Inspector.Add<AndroidInAppPurchases>();
		purchases.SKUs = new[] { "limo_gold", "limo_disco" };
		// Initialisation happens on this frame, which logs the number of SKUs mapped.
		Engine.Frame(0.25f);
		Assert.Contains("OpenIAB.init: 2 SKUs mapped", output.ToString());
		return Inspector.Add<Buyer>();
	}

	[Fact]
	public void PaidPurchaseIsQueriedConsumedAndReportedToTheCaller()
	{
		StringWriter output = Scene.Output();
		Buyer buyer = Shop(output);
		OpenIAB.paymentAccepted = true;
		try {
			AndroidInAppPurchases.PurchaseItem("limo_gold", buyer);
		} finally {
			// Restored in finally so later tests start with payment not accepted, even if the
			// purchase throws.
			OpenIAB.paymentAccepted = false;
		}

		Assert.Equal("limo_gold", buyer.bought);
		// The inventory query must come straight before the consume call in the log.
		Assert.Contains("InAppPurchases::QueryInventory\nInAppPurchases::consumeProduct", output.ToString().Replace("\r", ""));
	}

	[Fact]
	public void UnpaidPurchaseIsLoggedAsFailedWithNoCallback()
	{
		StringWriter output = Scene.Output();
		Buyer buyer = Shop(output);

		AndroidInAppPurchases.PurchaseItem("limo_gold", buyer);

		Assert.Null(buyer.bought);
		Assert.Contains("purchaseFailedEvent Failed. With Error::unpaid: limo_gold", output.ToString());
	}
}
