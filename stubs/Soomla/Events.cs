// Stand-in for Soomla's store events: the store raises them, and the host's part may raise them too,
// as a billing service would.
using System;

namespace com.soomla.unity
{
	public static class Events
	{
		public static Action<MarketItem> OnMarketPurchase;
		public static Action<MarketItem> OnMarketRefund;
		public static Action<MarketItem> OnMarketPurchaseProcessStarted;
		public static Action<VirtualGood> OnVirtualGoodPurchased;
		public static Action<VirtualGood> OnVirtualGoodEquipped;
		public static Action<VirtualGood> OnVirtualGoodUnEquipped;
		public static Action OnBillingSupported;
		public static Action OnBillingNotSupported;
		public static Action OnGoodsPurchaseProcessStarted;
		public static Action OnClosingStore;
		public static Action OnOpeningStore;
		public static Action OnUnexpectedErrorInStore;
		public static Action<VirtualCurrency, int> OnCurrencyBalanceChanged;
		public static Action<VirtualGood, int> OnGoodBalanceChanged;

		internal static void Clear()
		{
			OnMarketPurchase = OnMarketRefund = OnMarketPurchaseProcessStarted = null;
			OnVirtualGoodPurchased = OnVirtualGoodEquipped = OnVirtualGoodUnEquipped = null;
			OnBillingSupported = OnBillingNotSupported = OnGoodsPurchaseProcessStarted = null;
			OnClosingStore = OnOpeningStore = OnUnexpectedErrorInStore = null;
			OnCurrencyBalanceChanged = null;
			OnGoodBalanceChanged = null;
		}
	}
}
