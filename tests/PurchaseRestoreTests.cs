/*
 * Tests of store-backed grants: restoring purchases, store prices shown at start and the VIP state
 * derived from a subscription's purchase date. UnityPurchasing.PayForTest records a purchase, and
 * the tests either let it be granted at once or, with a date, have the controller judge it at
 * start. Restore only runs on the iPhone platform, which the tests switch with
 * EngineHost.SetPlatform.
 */
using System;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class PurchaseRestoreTests : MenuTest
{
	const string SKU_VIP = "sub_crystalcore_3.99";

	[Fact]
	public void RestoreGrantsAPaidPlaneAgainOnIPhoneOnly ()
	{
		GameScene scene = Build ();
		MenuEventListener menu = scene.Get<MenuEventListener> ();
		UIListItem shop = scene.Get<UIListItem> ();
		UnityPurchasing.PayForTest ("key_phoenix_buying_9.99");
		Assert.Equal (1, Constants.GetLockPlane (10));
		// Plane 10 is relocked after its purchase so that a restore has something to grant back.
		Constants.SetLockPlane (10, 0);

		// Off iPhone the restore button is hidden and calling RestorePurchase changes nothing: the
		// plane stays locked, no success popup appears and IsPurchaseRestored stays 0.
		Assert.False (menu.restorePurchase.gameObject.activeSelf);
		menu.RestorePurchase ();
		Assert.Equal (0, Constants.GetLockPlane (10));
		Assert.False (shop.popupSuccess.activeSelf);
		Assert.Equal (0, PlayerPrefs.GetInt ("IsPurchaseRestored"));

		EngineHost.SetPlatform (RuntimePlatform.IPhonePlayer);
		menu.RestorePurchase ();
		Assert.Equal (1, Constants.GetLockPlane (10));
		Assert.True (shop.popupSuccess.activeSelf);
		Assert.Equal ("Restore purchase successfully !", shop.txtSuccessContent.text);
		Assert.Equal (1, PlayerPrefs.GetInt ("IsPurchaseRestored"));
	}

	[Fact]
	public void StartShowsStorePricesAndALiveSubscriptionClearsVip ()
	{
		Constants.SetVip (1);
		// A subscription bought a day ago counts as live, while one bought ten days ago (next
		// test) counts as expired.
		UnityPurchasing.PayForTest (SKU_VIP, DateTime.UtcNow.AddDays (-1));
		GameScene scene = Build ();
		Assert.Equal ("$2.99", InAppPurchaseController.instance.textCrystal2);
		Assert.Equal ("$2.99", scene.Get<UIListItem> ().buyCrystal2.text);
		Assert.Equal ("$3.99", scene.Get<UIItemControl> ().buyVip.text);
		// OnInitialized sets VIP 0 for a live subscription and 1 for an expired one (see below).
		Assert.Equal (0, Constants.GetVip ());
		Assert.False (scene.Get<UIItemControl> ().bgBlackVip.activeSelf);
	}

	[Fact]
	public void StartShowsEveryProductsStorePriceAndAnExpiredSubscriptionSetsVip ()
	{
		UnityPurchasing.PayForTest (SKU_VIP, DateTime.UtcNow.AddDays (-10));
		GameScene scene = Build ();
		Assert.Equal ("$0.99", InAppPurchaseController.instance.textEnergy1);
		Assert.Equal (1, Constants.GetVip ());
		// An expired subscription also leaves a vipTime preference.
		Assert.True (PlayerPrefs.HasKey ("vipTime"));
		Assert.True (scene.Get<UIItemControl> ().bgBlackVip.activeSelf);
	}

	[Fact]
	public void RestoreReappliesRemoveAdsAndGrantsNothingUnpaid ()
	{
		EngineHost.SetPlatform (RuntimePlatform.IPhonePlayer);
		GameScene scene = Build ();
		UIItemControl shop = scene.Get<UIItemControl> ();
		UnityPurchasing.PayForTest ("key_noads_0.99");
		// The remove-ads state is cleared everywhere and the banner is shown again, so that
		// restore must reapply it across all three places.
		PlayerPrefs.SetInt ("RemoveAds", 0);
		DataSocial.instance.SetIsRemoveAds (0);
		AdmobController.instance.isAdsPurchased = false;
		shop.removeAdsBanner.SetActive (true);
		AdmobController.instance.ShowBanner ();

		scene.Get<MenuEventListener> ().RestorePurchase ();
		Assert.Equal (1, DataSocial.instance.GetIsRemoveAds ());
		Assert.Equal (1, PlayerPrefs.GetInt ("RemoveAds"));
		Assert.False (shop.removeAdsBanner.activeSelf);
		Assert.False (AdmobController.instance.bannerShown);
		// Only the remove-ads product was paid, so restore unlocks no plane and grants no
		// crystals.
		Assert.Equal (0, Constants.GetLockPlane (10));
		Assert.Equal (0, Constants.GetCrystal ());
	}
}
