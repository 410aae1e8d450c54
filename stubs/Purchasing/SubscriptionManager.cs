// Stand-in for Unity IAP's SubscriptionManager (Unity IAP is not available here): reads a Google Play receipt.
using System;
using Newtonsoft.Json.Linq;

namespace UnityEngine.Purchasing
{
	public class SubscriptionManager
	{
		readonly Product product;

		/// <summary>
		/// intro_json is ignored here; Unity IAP reads introductory price and period details from
		/// it.
		/// </summary>
		public SubscriptionManager (Product product, string intro_json)
		{
			this.product = product;
		}

		public SubscriptionInfo getSubscriptionInfo ()
		{
			JObject payload = JObject.Parse ((string)JObject.Parse (product.receipt) ["Payload"]);
			JObject json = JObject.Parse ((string)payload ["json"]);
			JObject developerPayload = JObject.Parse ((string)json ["developerPayload"]);
			return new SubscriptionInfo ((string)json ["productId"],
				DateTimeOffset.FromUnixTimeMilliseconds ((long)json ["purchaseTime"]).UtcDateTime,
				(bool)json ["autoRenewing"], (bool)developerPayload ["is_free_trial"],
				(bool)developerPayload ["has_introductory_price_trial"]);
		}
	}
}
