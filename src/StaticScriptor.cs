/*
 * Gives game code static entry points for ads, purchases, currency, Game Center and Firebase, all
 * working through PluginController.Instance. It also receives the relayed ad and purchase events.
 * Purchase results come back as index strings, which are parsed and sent to per-index handlers.
 * Whether ads are removed is read from the "RemoveAds" player preference on every check, and
 * isCancelBanner being true makes every banner show or hide call here a no-op.
 */
using UnityEngine;

using System;

public class StaticScriptor  {
	/// <summary>
	/// Reward slot numbers passed to GoogleAdsReward.RequestAds; PluginController's own setup also
	/// requests slot 0.
	/// </summary>
	private static readonly  int REWARD_IN_GAME_OVER = 0;
	private static readonly  int REWARD_IN_GET_FREE_SPWELL= 1;

	//-----------------------------------------------
	//- DELEGATES
	//-----------------------------------------------
	public static void ExcecuteActionMainThread_Inapp(InappPurchaseCallbackType type, string value) {
		// value is the index string built by PluginController.BuyInappListenser, so int.Parse
		// expects a plain integer.
		Debug.Log (String.Format ("Refresh: (Inapp) {0}", type));
		switch (type) {
		case InappPurchaseCallbackType.INAPP_BUY_SUCCESS:
			InappPurchaseSuccess(int.Parse(value));
			break;
		case InappPurchaseCallbackType.INAPP_BUY_FAILED:
			InappPurchaseFailed(int.Parse(value));
			break;
		}
	}

	/// <summary>
	/// Only three ad types are singled out, and none of them has any action.
	/// </summary>
	public static void ExcecuteActionMainThread_Ads(GoogleAdsCallbackType type, double value) {
		Debug.Log (String.Format ("Refresh: (Ads) {0}", type));
		switch (type) {
		case GoogleAdsCallbackType.INTERS_CLOSED:
			break;

		case GoogleAdsCallbackType.REWARD_GET_AMOUNT:
			break;

		case GoogleAdsCallbackType.REWARD_CLOSED:
			break;
		}
	}

	//-----------------------------------------------
	//- PUBLIC
	//-----------------------------------------------
	public static void SendAction (ActionType actionType) {
		// Returns without effect when no PluginController exists.
		if (null == PluginController.Instance) {
			return;
		}

		// Interstitials are shown on pause and end and reloaded on resume, unless ads are removed;
		// reward requests ignore the remove-ads flag.
		switch (actionType) {
		case ActionType.ACTION_TYPE_PAUSE_GAME:
			if(!IsRemovedAds()) {
				PluginController.Instance.GoogleAdsInterstitial.SetAdsShow ();
			}
			break;
		case ActionType.ACTION_TYPE_RESUME_GAME:
			if(!IsRemovedAds()) {
				PluginController.Instance.GoogleAdsInterstitial.RequestAds ();
			}
			break;
		case ActionType.ACTION_TYPE_END_GAME:
			if(!IsRemovedAds()) {
				PluginController.Instance.GoogleAdsInterstitial.SetAdsShow ();
			}
			break;
		case ActionType.ACTION_TYPE_REBORN:
			PluginController.Instance.GoogleAdsReward.RequestAds ( REWARD_IN_GAME_OVER );
			break;
		case ActionType.ACTION_TYPE_SPINE_OPEN:
			PluginController.Instance.GoogleAdsReward.RequestAds ( REWARD_IN_GET_FREE_SPWELL );
			break;
		}
	}

	/// <summary>
	/// A missing key reads as 0, so ads count as removed only after a nonzero "RemoveAds" value has
	/// been stored.
	/// </summary>
	private static bool IsRemovedAds() {
		return !(PlayerPrefs.GetInt ("RemoveAds", 0) == 0);
	}

	/// <summary>
	/// With this true, every banner show or hide branch in this class is skipped.
	/// </summary>
	public static readonly		bool				isCancelBanner = true;

	/// <summary>
	/// Despite the name, this only syncs banner visibility with the stored remove-ads flag and does
	/// not set that flag.
	/// </summary>
	public static void RemoveAds() {
		if (null == PluginController.Instance) {
			return;
		}

		if (!IsRemovedAds()) {
			//- ADVERT: Hiển thị banner
			if (!(isCancelBanner) ) {
				PluginController.Instance.GoogleAdsBanner.SetAdsShow ( true );
			}
		} else {
			//- ADVERT: Ẩn banner
			if (!(isCancelBanner) ) {
				PluginController.Instance.GoogleAdsBanner.SetAdsShow ( false );
			}
		}
	}

	//-----------------------------------------------
	//- FUNCTION CALL
	//-----------------------------------------------
	
	//- Hiển thị quảng cáo Banner (Auto if no resource) | GoogleAdsBannerType.SMART_BANNER | GoogleAdsBannerPosition.CENTER_TOP
	public static void StartScene ( SceneType sceneType ) {
		// Unlike some methods below, this one checks for a missing PluginController before using
		// it.
		if (null == PluginController.Instance) {
			return;
		}

		// Menu-like scenes would request and show the banner, but the isCancelBanner check skips
		// that.
		switch (sceneType) {
		case SceneType.SCENE_TYPE_SPLASH:
		case SceneType.SCENE_TYPE_LEVEL:
		case SceneType.SCENE_TYPE_MENU:
		case SceneType.SCENE_TYPE_LOBBY:
			if (!(isCancelBanner) && !IsRemovedAds()) {
				PluginController.Instance.GoogleAdsBanner.RequestAds ();
				PluginController.Instance.GoogleAdsBanner.SetAdsShow ( true );
			}
			break;
		// Loading scenes do nothing here, but still fall through to RemoveAds below.
		case SceneType.SCENE_TYPE_LOADING:
			break;

		//- CHECKPOINT: Tắt banner
		case SceneType.SCENE_TYPE_GAME:
			// The game scene hides the banner and preloads the game-over reward, then returns
			// before RemoveAds runs.
			if (!(isCancelBanner) ) {
				PluginController.Instance.GoogleAdsBanner.SetAdsShow ( false );
			}
			PluginController.Instance.GoogleAdsReward.RequestAds ( REWARD_IN_GAME_OVER );
			return;
		}
		// Reached by every scene type except the game scene.
		RemoveAds ();
	}

	// -----------GAME OVER----------- (LOW IS GOOD)
	public static bool AddCrytal (int iCrytals) {
		// Negative amounts spend and succeed only if the balance covers them. For example, with 10
		// crystals, -4 leaves 6 and returns true, while -15 returns false and changes nothing.
		int iLast = Constants.GetCrystal();
		// Positive amounts always succeed, with no upper bound check on the sum.
		if (iCrytals < 0) {
			if (iLast >= Mathf.Abs (iCrytals)) {
				Constants.lastCrystal.Value = iLast + iCrytals;
				Constants.SetCrystal (iLast + iCrytals);
				return true;
			} else {
				return false;
			}
		} else {
			Constants.lastCrystal.Value = iLast + iCrytals;
			Constants.SetCrystal (iLast + iCrytals);
			return true;
		}
	}

	/// <summary>
	/// Same rules as AddCrytal, applied to gold and Constants.lastCoin. For example, 3 gold with -5
	/// returns false and leaves 3.
	/// </summary>
	public static bool AddGold (int iGold) {
		int iLast = Constants.GetGold();
		if (iGold < 0) {
			if (iLast >= Mathf.Abs (iGold)) {
				Constants.lastCoin.Value = iLast + iGold;
				Constants.SetGold (iLast + iGold);
				return true;
			} else {
				return false;
			}
		} else {
			Constants.lastCoin.Value = iLast + iGold;
			Constants.SetGold (iLast + iGold);
			return true;
		}
	}

	// -----------INAPP PURCHASE----------- (LOW IS GOOD)
	public static void BuyInappPurchase( int iType ) {
		// Forwards a product index; the result arrives later through
		// ExcecuteActionMainThread_Inapp, not as a return value.
		PluginController.Instance.BuyInappPurchase ( iType );
	}
	/// <summary>
	/// Receives the index from InappAndroidCodes; the switch has no cases, so no index is handled.
	/// </summary>
	public static void InappPurchaseSuccess ( int iType ) {
		switch ( iType ) {
		}
	}
	/// <summary>
	/// Same index convention as InappPurchaseSuccess; no case is handled.
	/// </summary>
	public static void InappPurchaseFailed ( int iType ) {
		switch ( iType ) {
		}
	}

	// -----------GOOGLE ADS----------- (LOW IS GOOD)
	public static void PreloadRewardVideo ( ) {
		// Loads the game-over slot only; the free-spin slot is requested through SendAction.
		PluginController.Instance.GoogleAdsReward.RequestAds(REWARD_IN_GAME_OVER);
	}

	/// <summary>
	/// Reports whether the reward ad can be shown now, as given by GoogleAdsReward.
	/// </summary>
	public static bool IsRewardVideoCanPlay ( ) {
		return PluginController.Instance.GoogleAdsReward.IsRewardCanShow();
	}

	/// <summary>
	/// Shows the reward ad without checking IsRewardVideoCanPlay first, unlike ShowIntertitial.
	/// </summary>
	public static void ShowRewardVideo ( ) {
		PluginController.Instance.GoogleAdsReward.SetAdsShow();
	}

	/// <summary>
	/// Has an empty body, so calling it grants nothing.
	/// </summary>
	public static void GiveRewardVideoGift ( int amount ) {
	}

	// -----------GOOGLE ADS----------- (MEDIUM IS BETTER)

	public static void PreloadIntertitial ( ) {
		// Asks the interstitial to load again, the same call SendAction makes on resume.
		PluginController.Instance.GoogleAdsInterstitial.RequestAds();
	}

	/// <summary>
	/// The answer comes from the interstitial object's IsRewardCanShow method.
	/// </summary>
	public static bool IsIntertitialCanPlay ( ) {
		return PluginController.Instance.GoogleAdsInterstitial.IsRewardCanShow ();
	}

	/// <summary>
	/// Shows only when IsIntertitialCanPlay reports true; otherwise the call does nothing.
	/// </summary>
	public static void ShowIntertitial ( ) {
		if (IsIntertitialCanPlay ()) {
			PluginController.Instance.GoogleAdsInterstitial.SetAdsShow ();
		}
	}

	//  -----------GAME CENTER  ----------- (GAME CENTER IS BEST)

	public static void SetLeaderboard (string strLeaderboard, int point) {
		// Submits the score with a null third argument.
		PluginController.Instance.GameCenterControl.InsertPointLeaderboard ( strLeaderboard, point, null );
	}

	/// <summary>
	/// Opens the named leaderboard through GameCenterControl.
	/// </summary>
	public static void ShowLeaderboard (string strLeaderboard ) {
		PluginController.Instance.GameCenterControl.OpenLeaderboard ( strLeaderboard );
	}

	// -----------FIREBASE-----------

	public static void SendEventToFirebase(String message) {
		// Stays empty unless one of the recognised messages below builds an event name, and an
		// empty name is never sent.
		var strTmp = string.Empty;

		// Plane numbers 1 through 12 each map to one event name; any other value sends nothing.
		if (message == "currentPlane") {
			switch (Constants.currentPlane.Value) {
			case 1:
				strTmp = "select_yellowstone";
				break;
			case 2:
				strTmp = "select_redhorn";
				break;
			case 3:
				strTmp = "select_sharpblade";
				break;
			case 4:
				strTmp = "select_nightcrawler";
				break;
			case 5:
				strTmp = "select_nightmare";
				break;
			case 6:
				strTmp = "select_thunderstorm";
				break;
			case 7:
				strTmp = "select_evilwings";
				break;
			case 8:
				strTmp = "select_starfall";
				break;
			case 9:
				strTmp = "select_angelwings";
				break;
			case 10:
				strTmp = "select_deathwings";
				break;
			case 11:
				strTmp = "select_darkbuster";
				break;
			case 12:
				strTmp = "select_phoenix";
				break;
			}
		}

		// Boss levels get a "boss" suffix. For example, level 23 sends "start_level23boss" and
		// level 5 sends "start_level5".
		if (message == "startlevel") {
			var isBoss = false;
			switch (Constants.currentLevel.Value) {
			case 8:
			case 23:
			case 38:
			case 53:
			case 60:
				isBoss = true;
				break;
			}
			strTmp = string.Format ("start_level{0}{1}", Constants.currentLevel.Value, (isBoss == true ? "boss" : string.Empty));
		}
		// Messages other than "currentPlane" and "startlevel" reach here with an empty name and
		// are skipped.
		if (strTmp.Length > 0) {
			PluginController.Instance.FirebaseControl.SendEventMessage(strTmp);
		}
	}
}
