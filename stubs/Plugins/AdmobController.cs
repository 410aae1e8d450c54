// Stand-in for the scene's ad banner controller (the ads SDK is not available here).
using UnityEngine;

public class AdmobController : MonoBehaviour
{
	public static AdmobController instance;

	public bool isAdsPurchased;

	/// <summary>
	/// Whether the banner is on screen; it is shown only while ads are not purchased.
	/// </summary>
	public bool bannerShown;

	void Awake ()
	{
		instance = this;
	}

	public void ShowBanner ()
	{
		bannerShown = !isAdsPurchased;
	}

	public void HideBanner ()
	{
		bannerShown = false;
	}
}
