// Stand-in for Unity IAP's UnityPurchasing (Unity IAP is not available here): an unpaid store, plus a test-only payment switch.
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace UnityEngine.Purchasing
{
	public static class UnityPurchasing
	{
		// The account's purchases (product id -> purchase time) and those not yet handed to ProcessPurchase.
		static readonly Dictionary<string, DateTime> owned = new Dictionary<string, DateTime> ();
		static readonly List<string> pending = new List<string> ();
		static LocalStore store;

		/// <summary>
		/// Answers listener.OnInitialized before returning, with the products added to the builder; an owned
		/// product carries its receipt. Purchases paid while no store was initialized go to ProcessPurchase next.
		/// </summary>
		public static void Initialize (IStoreListener listener, ConfigurationBuilder builder)
		{
			store = new LocalStore (listener, builder.products.ConvertAll (MakeProduct).ToArray ());
			listener.OnInitialized (store, store);
			DeliverPending ();
		}

		/// <summary>
		/// For tests only; nothing in src/, example/ or a setting may call it. Marks the product as paid by the
		/// account (purchaseTime defaults to now) and, if a store is initialized, gives the product its receipt
		/// and calls the listener's ProcessPurchase. An id that the app did not add is ignored, as a store would.
		/// </summary>
		public static void PayForTest (string productId, DateTime? purchaseTime = null)
		{
			Product product = store == null ? null : store.products.WithID (productId);
			if (store != null && product == null) {
				return;
			}
			owned [productId] = purchaseTime ?? DateTime.UtcNow;
			pending.Add (productId);
			if (product != null) {
				product.receipt = ReceiptFor (product.definition);
				DeliverPending ();
			}
		}

		/// <summary>
		/// For tests only: forgets every purchase and the initialized store.
		/// </summary>
		public static void ResetForTest ()
		{
			owned.Clear ();
			pending.Clear ();
			store = null;
		}

		static void DeliverPending ()
		{
			string[] ids = pending.ToArray ();
			pending.Clear ();
			foreach (string id in ids) {
				Product product = store.products.WithID (id);
				if (product != null) {
					store.listener.ProcessPurchase (new PurchaseEventArgs (product));
				}
			}
		}

		static Product MakeProduct (ProductDefinition definition)
		{
			Product product = new Product (definition);
			product.receipt = ReceiptFor (definition);
			return product;
		}

		// A Unity-IAP-shaped Google Play receipt: {"Store","TransactionID","Payload":"{json, signature}"}.
		static string ReceiptFor (ProductDefinition definition)
		{
			DateTime time;
			if (!owned.TryGetValue (definition.id, out time)) {
				return null;
			}
			string transaction = "GPA.test-" + time.Ticks;
			string developerPayload = JsonConvert.SerializeObject (new { is_free_trial = false, has_introductory_price_trial = false });
			string json = JsonConvert.SerializeObject (new {
				orderId = transaction,
				productId = definition.storeSpecificId,
				purchaseTime = new DateTimeOffset (time).ToUnixTimeMilliseconds (),
				purchaseState = 0,
				purchaseToken = transaction,
				autoRenewing = definition.type == ProductType.Subscription,
				developerPayload
			});
			string payload = JsonConvert.SerializeObject (new { json, signature = "" });
			return JsonConvert.SerializeObject (new { Store = GooglePlay.Name, TransactionID = transaction, Payload = payload });
		}
	}
}
