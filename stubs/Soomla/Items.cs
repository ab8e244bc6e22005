// Stand-in for Soomla's store items: only what the game's scripts read of them.
using System.Collections.Generic;

namespace com.soomla.unity
{
	public interface IStoreAssets { }

	public class MarketItem
	{
		public MarketItem(string productId) { ProductId = productId; }

		public string ProductId { get; }

		public override string ToString() { return ProductId; }
	}

	public class VirtualGood
	{
		public VirtualGood(string itemId) { ItemId = itemId; }

		public string ItemId { get; }
	}

	public class VirtualCurrency { }

	public class VirtualCurrencyPack
	{
		// Every pack the game has created; the store sells only these.
		internal static readonly List<VirtualCurrencyPack> created = new List<VirtualCurrencyPack>();

		// Name, description, item id, price, amount and currency are the real store's business.
		public VirtualCurrencyPack(string name, string description, string itemId, string productId, double price, int currencyAmount, VirtualCurrency currency)
		{
			MarketItem = new MarketItem(productId);
			created.Add(this);
		}

		public MarketItem MarketItem { get; }
	}
}
