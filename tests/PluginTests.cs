/*
 * Tests of the plugin hub reached through StaticScriptor: ad requests gated by the RemoveAds
 * preference, in-app purchase callbacks, analytics event names and the gold and crystal wallet.
 * Listeners are attached to PluginController.Instance events and collect what each call reports.
 * With no ad or store backend, requests come back as load or buy failures, and the tests assert
 * only on those callbacks.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class PluginTests : MenuTest
{
	/// <summary>
	/// Subscribes to the ads event and returns the list that fills with each callback type, so a
	/// test can compare the list after each action.
	/// </summary>
	static List<GoogleAdsCallbackType> ListenAds ()
	{
		List<GoogleAdsCallbackType> heard = new List<GoogleAdsCallbackType> ();
		PluginController.Instance.EventListenser += (type, value) => heard.Add (type);
		return heard;
	}

	[Fact]
	public void HubGatesAdsReportsFailedBuysAndSendsEvents ()
	{
		GameScene scene = Build ();
		List<GoogleAdsCallbackType> ads = ListenAds ();
		// A resume with ads enabled requests an interstitial, which fails to load here; with
		// RemoveAds set to 1, neither resume nor the menu scene start requests any ad.
		StaticScriptor.SendAction (ActionType.ACTION_TYPE_RESUME_GAME);
		Assert.Equal (new[] { GoogleAdsCallbackType.INTERS_LOAD_FAILED }, ads);
		PlayerPrefs.SetInt ("RemoveAds", 1);
		ads.Clear ();
		StaticScriptor.SendAction (ActionType.ACTION_TYPE_RESUME_GAME);
		StaticScriptor.StartScene (SceneType.SCENE_TYPE_MENU);
		Assert.Empty (ads);

		List<string> inapp = new List<string> ();
		PluginController.Instance.InappListenser += (type, value) => inapp.Add (type + " " + value);
		// A purchase of product index 1 that cannot complete is reported as the type followed by
		// the index.
		StaticScriptor.BuyInappPurchase (1);
		Assert.Equal (new[] { "INAPP_BUY_FAILED 1" }, inapp);

		// Level 23 makes the startlevel event carry a boss suffix: start_level23boss.
		Constants.currentLevel.Value = 23;
		StaticScriptor.SendEventToFirebase ("startlevel");
		Assert.Equal ("start_level23boss", PluginController.Instance.FirebaseControl.sentEvents [^1]);
		StaticScriptor.SetLeaderboard ("best", 100);
	}

	[Fact]
	public void RemovedAdsStillRequestRewardsAndGameplayHidesTheBanner ()
	{
		Build ();
		// RemoveAds 2 still lets rewarded ads through: pause and reborn each request one (two load
		// failures), while entering the game scene adds no callback.
		PlayerPrefs.SetInt ("RemoveAds", 2);
		List<GoogleAdsCallbackType> ads = ListenAds ();
		StaticScriptor.SendAction (ActionType.ACTION_TYPE_PAUSE_GAME);
		StaticScriptor.SendAction (ActionType.ACTION_TYPE_REBORN);
		StaticScriptor.StartScene (SceneType.SCENE_TYPE_GAME);
		Assert.Equal (new[] { GoogleAdsCallbackType.REWARD_LOAD_FAILED, GoogleAdsCallbackType.REWARD_LOAD_FAILED }, ads);
	}

	[Fact]
	public void UnknownOrOutOfRangePurchasesReportNothing ()
	{
		GameScene scene = Build ();
		PluginController hub = scene.Get<PluginController> ();
		// Only one Android product code is registered, so index 1 is out of range and an
		// unregistered SKU is ignored; a successful callback for gem1 reports its list index, 0.
		hub.InappAndroidCodes = new List<string> { "gem1" };
		List<string> inapp = new List<string> ();
		hub.InappListenser += (type, value) => inapp.Add (value);
		StaticScriptor.BuyInappPurchase (1);
		hub.BuyInappListenser (true, "unknown");
		Assert.Empty (inapp);
		hub.BuyInappListenser (true, "gem1");
		Assert.Equal (new[] { "0" }, inapp);
	}

	[Fact]
	public void FirebaseEventsFollowMessageLevelAndPlane ()
	{
		Build ();
		List<string> sent = PluginController.Instance.FirebaseControl.sentEvents;
		sent.Clear ();
		Constants.currentLevel.Value = 5;
		StaticScriptor.SendEventToFirebase ("startlevel");
		// Plane 12 maps to select_phoenix, an unknown message sends nothing and plane 13 sends no
		// event, so only two names are recorded.
		Constants.currentPlane.Value = 12;
		StaticScriptor.SendEventToFirebase ("currentPlane");
		StaticScriptor.SendEventToFirebase ("other");
		Constants.currentPlane.Value = 13;
		StaticScriptor.SendEventToFirebase ("currentPlane");
		Assert.Equal (new[] { "start_level5", "select_phoenix" }, sent);
	}

	[Fact]
	public void WalletRefusesToGoBelowZeroAndSpendsExactlyToZero ()
	{
		Constants.SetGold (100);
		Constants.SetCrystal (10);
		Constants.lastCoin.Value = 100;
		Constants.lastCrystal.Value = 10;
		// A spend larger than the balance (101 against 100 gold, 11 against 10 crystals) returns
		// false and leaves both the balance and the lastCoin and lastCrystal values unchanged.
		Assert.False (StaticScriptor.AddGold (-101));
		Assert.False (StaticScriptor.AddCrytal (-11));
		Assert.Equal (100, Constants.GetGold ());
		Assert.Equal (10, Constants.GetCrystal ());
		Assert.Equal (100, Constants.lastCoin.Value);
		Assert.Equal (10, Constants.lastCrystal.Value);
		// Spending exactly the balance succeeds and leaves every value at zero.
		Assert.True (StaticScriptor.AddGold (-100));
		Assert.True (StaticScriptor.AddCrytal (-10));
		Assert.Equal (0, Constants.GetGold ());
		Assert.Equal (0, Constants.GetCrystal ());
		Assert.Equal (0, Constants.lastCoin.Value);
		Assert.Equal (0, Constants.lastCrystal.Value);
	}
}
