/*
 * Declares a callback that reports a successful in-app purchase by its SKU string.
 */
namespace TorlaRa
{
	public interface IinAppPurchaseEvents
	{
		void PurchaseSuccessful(string SKU);
	}
}
