// Stand-in for the ads plug-in's rewarded video (the ads SDK is not available here): no ad is ever loaded.
using UnityEngine;

public class GoogleAdsReward
{
	IGoogleAdsCallback listener;

	public void SetListenser (IGoogleAdsCallback callback)
	{
		listener = callback;
	}

	/// <summary>
	/// Answers REWARD_LOAD_FAILED, with the reward index as value, before returning.
	/// </summary>
	public void RequestAds (int index)
	{
		if (listener != null) {
			listener.OnGoogleAdsCallback (GoogleAdsCallbackType.REWARD_LOAD_FAILED, index);
		}
	}

	public bool IsRewardCanShow ()
	{
		return false;
	}

	public void SetAdsShow ()
	{
		Debug.Log ("Ads stand-in: no rewarded video loaded");
	}

	public void OnDestroy ()
	{
	}
}
