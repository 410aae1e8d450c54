// Stand-in for the ads plug-in's interstitial (the ads SDK is not available here): no ad is ever loaded.
using UnityEngine;

public class GoogleAdsInterstitial
{
	IGoogleAdsCallback listener;

	public GoogleAdsInterstitial (string adUnitId)
	{
	}

	public void SetListenser (IGoogleAdsCallback callback)
	{
		listener = callback;
	}

	/// <summary>
	/// Answers INTERS_LOAD_FAILED before returning.
	/// </summary>
	public void RequestAds ()
	{
		if (listener != null) {
			listener.OnGoogleAdsCallback (GoogleAdsCallbackType.INTERS_LOAD_FAILED, 0);
		}
	}

	public bool IsRewardCanShow ()
	{
		return false;
	}

	public void SetAdsShow ()
	{
		Debug.Log ("Ads stand-in: no interstitial loaded");
	}

	public void OnDestroy ()
	{
	}
}
