// Stand-in for the ads plug-in's banner (the ads SDK is not available here): no ad is ever loaded.
using UnityEngine;

public class GoogleAdsBanner
{
	IGoogleAdsCallback listener;

	public GoogleAdsBanner (string adUnitId, GoogleAdsBannerType type, GoogleAdsBannerPosition position)
	{
	}

	public void SetListenser (IGoogleAdsCallback callback)
	{
		listener = callback;
	}

	/// <summary>
	/// Answers BANNER_LOAD_FAILED before returning.
	/// </summary>
	public void RequestAds ()
	{
		if (listener != null) {
			listener.OnGoogleAdsCallback (GoogleAdsCallbackType.BANNER_LOAD_FAILED, 0);
		}
	}

	public void SetAdsShow (bool show)
	{
		Debug.Log ("Ads stand-in: no banner loaded, nothing to " + (show ? "show" : "hide"));
	}

	public void OnDestroy ()
	{
	}
}
