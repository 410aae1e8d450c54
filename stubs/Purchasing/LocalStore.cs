// Stand-in for the store behind Unity IAP (no store is reachable here): nothing is ever paid through it.
using System;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
	internal class LocalStore : IStoreController, IExtensionProvider, IAppleExtensions, IGooglePlayStoreExtensions
	{
		internal readonly IStoreListener listener;

		public ProductCollection products { get; private set; }

		internal LocalStore (IStoreListener listener, Product[] all)
		{
			this.listener = listener;
			products = new ProductCollection (all);
		}

		/// <summary>
		/// No payment can be made here: every purchase fails at once, before this call returns.
		/// </summary>
		public void InitiatePurchase (Product product)
		{
			Debug.Log ("Store stand-in: no payment for " + product.definition.id);
			listener.OnPurchaseFailed (product, PurchaseFailureReason.UserCancelled);
		}

		public T GetExtension<T> ()
		{
			return this is T ? (T)(object)this : default (T);
		}

		/// <summary>
		/// Answers true at once; the products already carry the receipts the account owns.
		/// </summary>
		public void RestoreTransactions (Action<bool> callback)
		{
			callback (true);
		}

		public Dictionary<string, string> GetIntroductoryPriceDictionary ()
		{
			return new Dictionary<string, string> ();
		}
	}
}
