/*
 * Keeps one scene-surviving component that creates the platform controllers once, makes itself
 * their callback target and relays their results outward. Ad callbacks pass through unchanged to
 * EventListenser. Purchase callbacks carry a product code, which is turned back into its position
 * in InappAndroidCodes before InappListenser hears it. Other code reaches everything through
 * Instance, which is null until Awake runs and is cleared again when the set-up object is
 * destroyed.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Single scene-surviving hub. It builds the ad, Firebase, Game Center, purchase and Facebook
/// controllers once, passes every ad event to EventListenser and reports purchases to
/// InappListenser by product index; StaticScriptor listens to both.
/// </summary>
public class PluginController : MonoBehaviour, IGoogleAdsCallback, IInappPurchaseCallback {
	//-----------------------------------------------
	//- VARIABLES STATIC
	//-----------------------------------------------
	public delegate	void			OnGoogleAdsCallbackDelegate(GoogleAdsCallbackType type, double value);
	/// <summary>
	/// For purchases, value is the product's index in InappAndroidCodes written as a decimal
	/// string, not the store product code.
	/// </summary>
	public delegate void 			OnInappPurchaseCallbackDelegate(InappPurchaseCallbackType type, string value);

	/// <summary>
	/// Subscribers receive every ad callback before this class's own switch runs.
	/// </summary>
	public event OnGoogleAdsCallbackDelegate 	EventListenser;
	public event OnInappPurchaseCallbackDelegate 	InappListenser;

	/// <summary>
	/// Only the first instance to wake is stored here; Awake destroys the component on any later
	/// one.
	/// </summary>
	private static PluginController	_pluginController = null;
	/// <summary>
	/// Guards Setup so the controllers and listener subscriptions are created only once per
	/// instance, and tells OnDestroy whether there is anything to release.
	/// </summary>
	private	bool					_bSetuped = false;

	//-----------------------------------------------
	//- VARIABLES PUBLIC
	//-----------------------------------------------

	// -----------Game Config---------
	[Header("Game Config")]
	public string					GameCode = "EXAMPLE";

	// -----------Google Ads Banner---------
	[Header("GoogleAds Banner")]
	public string					AdsBanner;
	public GoogleAdsBannerType		bannerType;
	public GoogleAdsBannerPosition	bannerPosition = GoogleAdsBannerPosition.CENTER_TOP;

	// -----------Google Ads Inter---------
	[Header("GoogleAds Interstitial")]
	public string					AdsInterstitial;

	// -----------Google Ads Reward---------
	[Header("GoogleAds Reward")]
	public List<string>				AdsRewards;

	// -----------GameCenter Android---------
	[Header("GameCenter Android")]
	public List<string>				LeaderboardAndroidCodes;
	public List<string>				AchievementAndroidCodes;

	// -----------GameCenter IOS---------
	[Header("GameCenter IOS")]
	public List<string>				LeaderboardIOSCodes;
	public List<string>				AchievementIOSCodes;

	// -----------InappPurchase Android---------
	[Header("InappPurchase Android")]
	public List<string>				InappAndroidCodes;

	// -----------InappPurchase IOS---------
	[Header("InappPurchase IOS")]
	public List<string>				InappIOSCodes;

	//-----------------------------------------------
	//- PROPERTIES
	//-----------------------------------------------
	[HideInInspector]
	public GoogleAdsBanner			GoogleAdsBanner { get; set; }	//- Ads banner quảng cáo
	public GoogleAdsInterstitial	GoogleAdsInterstitial { get; set; }	//- Ads Interstitial
	public GoogleAdsReward			GoogleAdsReward { get; set; }	//- Ads Reward

	public FirebaseControl			FirebaseControl { get; set; }	//- Firebase
	public GameCenterControl		GameCenterControl { get; set; } //- Leaderboard + Achivements
	public InappPurchaseControl		InappPurchaseControl { get; set; } //- InApp purchase
	public FacebookControl			FacebookControl { get; set; } //- Facebook

	//-----------------------------------------------
	//- STATIC PROPERTIES
	//-----------------------------------------------
	public static PluginController Instance {
		// May return null, so callers that can run before Awake or after teardown must check it.
		get {
			return _pluginController;
		}
	}

	//-----------------------------------------------
	//- FUNCTION GAME EVENTS
	//-----------------------------------------------

	private void Awake() {
		// A second copy loaded with a later scene keeps its GameObject; only this component is
		// removed.
		if (_pluginController == null) {
			_pluginController = this;
		} else {
			Destroy(this);
		}
	}

	/// <summary>
	/// Setup runs in Start rather than Awake, so the singleton check in every Awake of the scene
	/// has already happened.
	/// </summary>
	private void Start () {
		DontDestroyOnLoad(this);
		Setup ();
	}

	/// <summary>
	/// Each ad object is created, given this as its listener, then asked to load; the reward
	/// request uses slot 0.
	/// </summary>
	void Setup() {
		if (_bSetuped) {
			return;
		}
		_bSetuped = true;

		//- Setup Ads Banner
		GoogleAdsBanner = new GoogleAdsBanner (AdsBanner, bannerType, bannerPosition);
		// Registering before RequestAds makes sure load results from the first request reach this
		// object.
		GoogleAdsBanner.SetListenser (this);
		GoogleAdsBanner.RequestAds ();

		//- Setup Inters
		GoogleAdsInterstitial			= new GoogleAdsInterstitial (AdsInterstitial);
		GoogleAdsInterstitial.SetListenser (this);
		GoogleAdsInterstitial.RequestAds ();

		//- Setup Reward
		GoogleAdsReward			= new GoogleAdsReward ();
		GoogleAdsReward.SetListenser (this);
		GoogleAdsReward.RequestAds ( 0 );

		//- Setup Firebase
		FirebaseControl			= new FirebaseControl();

		//- Setup GameCenter
		GameCenterControl			= new GameCenterControl();

		//- Setup Inapp purchase
		InappPurchaseControl			= new InappPurchaseControl();
		InappPurchaseControl.SetListenser (this);

		//- Setup Facebook
		FacebookControl			= new FacebookControl();
		FacebookControl.Init();

		//- Listeners
		EventListenser += StaticScriptor.ExcecuteActionMainThread_Ads;
		// Subscribed last, so callbacks raised while the controllers are being built are not
		// forwarded to StaticScriptor.
		InappListenser += StaticScriptor.ExcecuteActionMainThread_Inapp;
	}

	/// <summary>
	/// An instance that never ran Setup returns here, so a destroyed duplicate does not clear the
	/// stored singleton.
	/// </summary>
	void OnDestroy() {
		if (!_bSetuped) {
			return;
		}

		//- Release Ads Banner
		GoogleAdsBanner.SetListenser (null);
		// Only the three ad objects are released; the Firebase, Game Center, purchase and Facebook
		// controllers are left as they are.
		GoogleAdsBanner.OnDestroy ();

		//- Release Inters
		GoogleAdsInterstitial.SetListenser (null);
		GoogleAdsInterstitial.OnDestroy();

		//- Release Rewards
		GoogleAdsReward.SetListenser (null);
		GoogleAdsReward.OnDestroy();

		// After this, Instance returns null and StaticScriptor calls that check it become no-ops.
		_pluginController = null;
	}

	//-----------------------------------------------
	//- LISTENSER
	//-----------------------------------------------
	void IGoogleAdsCallback.OnGoogleAdsCallback(GoogleAdsCallbackType type, double value) {
		// Forwarding happens first and for every type; the switch below takes no action for any
		// case.
		if (EventListenser != null) {
			EventListenser (type, value);
		}
		switch (type) {
		case GoogleAdsCallbackType.BANNER_LOADED:
			break;
		case GoogleAdsCallbackType.BANNER_LOAD_FAILED:
			break;
		case GoogleAdsCallbackType.BANNER_OPENED:
			break;
		case GoogleAdsCallbackType.BANNER_CLOSED:
			break;
		case GoogleAdsCallbackType.BANNER_LEFTAPPLICATION:
			break;

		case GoogleAdsCallbackType.INTERS_LOADED:
			break;
		case GoogleAdsCallbackType.INTERS_LOAD_FAILED:
			break;
		case GoogleAdsCallbackType.INTERS_OPENED:
			break;
		case GoogleAdsCallbackType.INTERS_CLOSED:
			break;
		case GoogleAdsCallbackType.INTERS_LEFTAPPLICATION:
			break;


		case GoogleAdsCallbackType.REWARD_LOADED:
			break;
		case GoogleAdsCallbackType.REWARD_LOAD_FAILED:
			break;
		case GoogleAdsCallbackType.REWARD_OPENED:
			break;
		case GoogleAdsCallbackType.REWARD_STARTED:
			break;
		case GoogleAdsCallbackType.REWARD_CLOSED:
			break;
		case GoogleAdsCallbackType.REWARD_GET_AMOUNT:
			break;
		case GoogleAdsCallbackType.REWARD_LEFTAPPLICATION:
			break;
		}
	}

	/// <summary>
	/// Only buy results are passed on; init results stop here.
	/// </summary>
	void IInappPurchaseCallback.OnInappPurchaseCallback(InappPurchaseCallbackType type, string value) {
		switch (type) {
		case InappPurchaseCallbackType.INAPP_BUY_SUCCESS:
			BuyInappListenser ( true, value );
			break;
		case InappPurchaseCallbackType.INAPP_BUY_FAILED:
			BuyInappListenser ( false, value );
			break;
		case InappPurchaseCallbackType.INAPP_INIT_SUCCESS:
			break;
		case InappPurchaseCallbackType.INAPP_INIT_FAILED:
			break;
		}
	}

	//-----------------------------------------------
	//- FUNCTION MAIN
	//-----------------------------------------------
	public void BuyInappPurchase(int iType){
		// iType is a position in InappAndroidCodes; an index at or beyond the list's count is
		// ignored without error.
		if ( InappPurchaseControl != null && InappAndroidCodes.Count > iType ) {
			InappPurchaseControl.BuyProductID ( InappAndroidCodes [iType] );
		}
	}

	/// <summary>
	/// Maps the product code from the store back to its list position. For example, with
	/// InappAndroidCodes ["a", "b"], a success for "b" is raised as INAPP_BUY_SUCCESS with "1".
	/// </summary>
	public void BuyInappListenser(bool success, string value) {
		int iType = -1;
		// A code not in the list gives -1, and the result is dropped without notifying anyone.
		iType = InappAndroidCodes.IndexOf ( value );
		if ( iType != -1 && InappListenser != null) {
			if (success) {
				InappListenser ( InappPurchaseCallbackType.INAPP_BUY_SUCCESS, string.Format ( "{0}", iType ) );
			} else {
				InappListenser ( InappPurchaseCallbackType.INAPP_BUY_FAILED, string.Format ( "{0}", iType ) );
			}
		}
	}
}
