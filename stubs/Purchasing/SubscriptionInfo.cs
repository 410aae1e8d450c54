// Stand-in for Unity IAP's SubscriptionInfo (Unity IAP is not available here); a period lasts 7 days, times are UTC.
using System;

namespace UnityEngine.Purchasing
{
	public class SubscriptionInfo
	{
		readonly string productId;
		readonly DateTime purchaseDate;
		readonly bool autoRenewing, freeTrial, introductoryPriceTrial;

		internal SubscriptionInfo (string productId, DateTime purchaseDate, bool autoRenewing, bool freeTrial, bool introductoryPriceTrial)
		{
			this.productId = productId;
			this.purchaseDate = purchaseDate;
			this.autoRenewing = autoRenewing;
			this.freeTrial = freeTrial;
			this.introductoryPriceTrial = introductoryPriceTrial;
		}

		static Result Of (bool value)
		{
			return value ? Result.True : Result.False;
		}

		public string getProductId () { return productId; }
		public DateTime getPurchaseDate () { return purchaseDate; }
		/// <summary>
		/// Expiry is always one period past purchase, even when auto-renewing; Unity IAP instead
		/// moves a renewing subscription's expiry forward one period at a time.
		/// </summary>
		public DateTime getExpireDate () { return purchaseDate.AddDays (7); }
		public Result isExpired () { return Of (getExpireDate () <= DateTime.UtcNow); }
		public Result isSubscribed () { return Of (isExpired () == Result.False); }
		public Result isCancelled () { return Of (!autoRenewing); }
		public Result isAutoRenewing () { return Of (autoRenewing); }
		public Result isFreeTrial () { return Of (freeTrial); }
		public TimeSpan getRemainingTime () { return isExpired () == Result.True ? TimeSpan.Zero : getExpireDate () - DateTime.UtcNow; }
		public Result isIntroductoryPricePeriod () { return Of (introductoryPriceTrial); }
		public string getIntroductoryPrice () { return "not available"; }
		public TimeSpan getIntroductoryPricePeriod () { return TimeSpan.Zero; }
		public long getIntroductoryPricePeriodCycles () { return 0; }
	}
}
