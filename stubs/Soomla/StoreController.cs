// Stand-in for Soomla's Unity store plug-in (com.soomla.unity), which cannot be had here. There is no
// billing: a purchase starts and stays unpaid, unless a test's own call sets PurchasePaid.
using System;

namespace com.soomla.unity
{
	public static class StoreController
	{
		static IStoreAssets assets;

		// Set only by a test's own call; no start, example or setting sets it.
		public static bool PurchasePaid;

		public static void Initialize(IStoreAssets storeAssets) { assets = storeAssets; }

		public static void StoreOpening() { Events.OnOpeningStore?.Invoke(); }

		public static void StoreClosing() { Events.OnClosingStore?.Invoke(); }

		public static void BuyMarketItem(string productId)
		{
			if (assets == null)
				throw new InvalidOperationException("The store is not initialized.");
			VirtualCurrencyPack pack = VirtualCurrencyPack.created.Find(p => p.MarketItem.ProductId == productId);
			if (pack == null)
				throw new ArgumentException("No currency pack has the product id " + productId + ".");
			Events.OnMarketPurchaseProcessStarted?.Invoke(pack.MarketItem);
			if (PurchasePaid)
				Events.OnMarketPurchase?.Invoke(pack.MarketItem);
		}

		// Forgets the assets, the paid purchase and the handlers, so a test starts clean.
		public static void Reset()
		{
			assets = null;
			PurchasePaid = false;
			Events.Clear();
		}
	}
}
