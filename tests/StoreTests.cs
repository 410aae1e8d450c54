/*
 * Tests of real-money purchases and the level and daily offers. A click only asks the store;
 * grants happen when UnityPurchasing.PayForTest reports a payment, which also works for payments
 * made before Build. Offers track purchased and active states per index, and CheckTimeOffer moves
 * to the next offer when one runs out.
 */
using System;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class StoreTests : MenuTest
{
	[Fact]
	public void OnlyPaidPurchasesGrantCrystalsAndRemoveAds ()
	{
		GameScene scene = Build ();
		UIListItem shop = scene.Get<UIListItem> ();
		// Clicks with no payment grant nothing: crystals stay 0, energy stays at 100 and the
		// banner is still shown.
		shop.BuyCrystalClick (2);
		shop.RemoveAdsClick ();
		shop.BuyEnergyClick (1);
		Assert.Equal (0, Constants.GetCrystal ());
		Assert.Equal (100, Constants.GetEnergy ());
		Assert.False (shop.popupSuccess.activeSelf);
		Assert.True (AdmobController.instance.bannerShown);

		UnityPurchasing.PayForTest ("key_90crystals_2.99");
		Assert.Equal (90, Constants.GetCrystal ());
		Assert.Equal ("90", scene.Get<MenuEventListener> ().txtCrystal.text);
		Assert.Equal ("90 Crystals successfully received !", shop.txtSuccessContent.text);

		UnityPurchasing.PayForTest ("key_noads_0.99");
		Assert.Equal (1, PlayerPrefs.GetInt ("RemoveAds"));
		Assert.Equal (1, scene.Get<DataSocial> ().GetIsRemoveAds ());
		Assert.True (AdmobController.instance.isAdsPurchased);
		Assert.False (AdmobController.instance.bannerShown);
		Assert.False (scene.Get<UIItemControl> ().removeAdsBanner.activeSelf);

		// Energy pack 1 adds 15 energy: 100 → 115.
		UnityPurchasing.PayForTest ("com.miralio.galaxy.energy1");
		Assert.Equal (115, Constants.GetEnergy ());
	}

	[Fact]
	public void DarkBusterOfferSpendsGoldOrOpensThePopup ()
	{
		Constants.SetGold (150000);
		GameScene scene = Build ();
		PopupOfferController offers = scene.Get<PopupOfferController> ();
		// Offer index 3 is a PackDark1 paid in gold. With 150000 gold the buy fails and opens the
		// popup; with 250000 it costs 200000 (→ 50000), unlocks plane 11 and marks offer 3
		// purchased.
		offers.levelOfferPackage = offers.levelOffer [3];
		Assert.IsType<PackDark1> (offers.levelOfferPackage);
		offers.BuyPackage ();
		Assert.True (scene.Get<PopupManager> ().popup.activeSelf);
		Assert.Equal (150000, Constants.GetGold ());
		Assert.Equal (0, Constants.GetLockPlane (11));
		Assert.Equal (0, offers.GetOfferPurchased (3));

		Constants.SetGold (250000);
		offers.BuyPackage ();
		Assert.Equal (50000, Constants.GetGold ());
		Assert.Equal (1, Constants.GetLockPlane (11));
		Assert.Equal (1, offers.GetOfferPurchased (3));
		Assert.Equal ("50000", scene.Get<MenuEventListener> ().txtCoin.text);
	}

	[Fact]
	public void PaidLevelOfferGrantsItsRewardAndIsMarkedPurchased ()
	{
		Constants.SetGold (500);
		GameScene scene = Build ();
		PopupOfferController offers = scene.Get<PopupOfferController> ();
		offers.levelOfferPackage = offers.levelOffer [6];
		// Offer 6 is paid with money, so BuyPackage alone changes nothing; its payment adds 10000
		// gold (500 → 10500).
		offers.BuyPackage ();
		Assert.Equal (500, Constants.GetGold ());
		Assert.Equal (0, offers.GetOfferPurchased (6));

		UnityPurchasing.PayForTest (offers.levelOffer [6].sku);
		Assert.Equal (10500, Constants.GetGold ());
		Assert.Equal (1, offers.GetOfferPurchased (6));
		Assert.Equal ("10500", scene.Get<MenuEventListener> ().txtCoin.text);
	}

	[Fact]
	public void ShopListsAPackOnlyWhenItsOfferIsOverAndNotBought ()
	{
		GameScene scene = Build ();
		PopupOfferController offers = scene.Get<PopupOfferController> ();
		UIListItem shop = scene.Get<UIListItem> ();
		// Offer 0 starts active (1), so its pack is not listed in the shop.
		Assert.Equal (1, offers.GetOfferActived (0));
		Assert.False (shop.listPackOffer [0].activeSelf);

		// Setting the offer start 25 hours back ends it; the shop then lists pack 0, but not pack
		// 1, until offer 0 is marked purchased.
		PlayerPrefs.SetString ("OfferTime0", DateTime.Now.AddHours (-25).Ticks.ToString ());
		offers.CheckTimeOffer ();
		shop.CheckWasBuyOffer ();
		Assert.True (shop.listPackOffer [0].activeSelf);
		Assert.False (shop.listPackOffer [1].activeSelf);

		offers.SetOfferPurchased (0, 1);
		shop.CheckWasBuyOffer ();
		Assert.False (shop.listPackOffer [0].activeSelf);
	}

	[Fact]
	public void PaidTreasureDailyOfferGrantsGoldAndCrystals ()
	{
		Constants.SetGold (100);
		Constants.SetCrystal (50);
		GameScene scene = Build ();
		DailyBonusOffer daily = scene.Get<DailyBonusOffer> ();
		// The treasure pack adds 10000 gold and 200 crystals (50 → 250) and closes the daily
		// panel.
		daily.dailyOfferPackage = daily.dailyOffers.Find (o => o is TreasurePack);
		daily.BuyOffer ();
		Assert.Equal (100, Constants.GetGold ());

		UnityPurchasing.PayForTest ("com.miralio.galaxy.treasure");
		Assert.Equal (10100, Constants.GetGold ());
		Assert.Equal (250, Constants.GetCrystal ());
		Assert.Equal ("250", scene.Get<MenuEventListener> ().txtCrystal.text);
		Assert.False (daily.panelDailyOffer.activeSelf);
	}

	[Fact]
	public void PaidDailyOfferItemsStayAfterAShopPurchaseOfThatItem ()
	{
		Constants.SetRocket (2);
		Constants.SetCrystal (25);
		GameScene scene = Build ();
		DailyBonusOffer daily = scene.Get<DailyBonusOffer> ();
		daily.dailyOfferPackage = daily.dailyOffers.Find (o => o is PowerupPack);
		daily.BuyOffer ();
		// The powerup pack adds 20 rockets (2 → 22), and a later shop buy adds its 3 on top of
		// them rather than resetting them.
		UnityPurchasing.PayForTest ("com.miralio.galaxy.powerup");
		Assert.Equal (22, Constants.GetRocket ());

		scene.Get<UIListItem> ().BuyItemClick (1);
		Assert.Equal (25, Constants.GetRocket ());
		Assert.Equal (15, Constants.GetCrystal ());
	}

	[Fact]
	public void OffersRunForTheirHoursThenTheNextStartsAndBuyingEndsOne ()
	{
		GameScene scene = Build ();
		PopupOfferController offers = scene.Get<PopupOfferController> ();
		UILevelOffer ui = scene.Get<UILevelOffer> ();
		// Offer 0 is set to last 2 hours: 1.5 hours in it is still current, 3 hours in it is ended
		// (state 2) and offer 1 becomes active (state 1) and is shown with its store price.
		offers.levelOffer [0].time = 2f;
		PlayerPrefs.SetString ("OfferTime0", DateTime.Now.AddHours (-1.5).Ticks.ToString ());
		offers.CheckTimeOffer ();
		Assert.Equal (0, offers.indexOffer);

		PlayerPrefs.SetString ("OfferTime0", DateTime.Now.AddHours (-3).Ticks.ToString ());
		offers.ShowOffer ();
		Assert.Equal (2, offers.GetOfferActived (0));
		Assert.Equal (1, offers.GetOfferActived (1));
		Assert.Same (offers.levelOffer [1], offers.levelOfferPackage);
		Assert.Equal (InAppPurchaseController.instance.txtPack_x2Gold, offers.txtPrice.text);
		Assert.True (ui.panelLeveOffer.activeSelf);

		// BuyOfferClick only asks the store; X2Gold is set when the payment arrives, which also
		// marks offer 1 purchased, moves to index 2 and closes the panel.
		scene.Get<UIListItem> ().BuyOfferClick (2);
		Assert.Equal (0, PlayerPrefs.GetInt ("X2Gold"));
		UnityPurchasing.PayForTest (offers.levelOffer [1].sku);
		Assert.Equal (1, PlayerPrefs.GetInt ("X2Gold"));
		Assert.Equal (1, offers.GetOfferPurchased (1));
		Assert.Equal (2, offers.indexOffer);
		Assert.False (ui.panelLeveOffer.activeSelf);
		Assert.True (ui.btnOffer.activeSelf);

		// With every later offer purchased, no offer remains: indexOffer becomes -1 and both the
		// button and the panel stay hidden.
		for (int i = 2; i < offers.levelOffer.Count; i++) {
			offers.SetOfferPurchased (i, 1);
		}
		offers.CheckTimeOffer ();
		ui.CheckShowBtnOffer ();
		offers.ShowOffer ();
		Assert.Equal (-1, offers.indexOffer);
		Assert.False (ui.btnOffer.activeSelf);
		Assert.False (ui.panelLeveOffer.activeSelf);
	}

	[Fact]
	public void PurchasesPaidBeforeTheMenuExistsAreGrantedAtStart ()
	{
		UnityPurchasing.PayForTest ("key_90crystals_2.99");
		UnityPurchasing.PayForTest ("key_noads_0.99");
		GameScene scene = Build ();
		Assert.Equal (90, Constants.GetCrystal ());
		Assert.Equal ("90", scene.Get<MenuEventListener> ().txtCrystal.text);
		Assert.Equal (1, scene.Get<DataSocial> ().GetIsRemoveAds ());
		Assert.False (AdmobController.instance.bannerShown);
		Assert.False (scene.Get<UIItemControl> ().removeAdsBanner.activeSelf);
	}

	[Fact]
	public void DailyOfferOpensOnceADayWithTodaysPack ()
	{
		GameScene scene = Build ();
		DailyBonusOffer daily = scene.Get<DailyBonusOffer> ();
		Assert.True (daily.panelDailyOffer.activeSelf);
		// Today's pack is chosen as DayOfYear % 4, so it changes daily and cycles through four
		// entries.
		Assert.Same (daily.dailyOffers [DateTime.Now.DayOfYear % 4], daily.dailyOfferPackage);
		Assert.Equal ("$0.99", daily.txtPrice.text);
		Assert.Equal (daily.dailyOfferPackage.namePackage, daily.txtNamePackage.text);
		Assert.NotEmpty (daily.txtNamePackage.text);

		// A second ShowDailyOffer on the same day leaves the panel shut.
		daily.panelDailyOffer.SetActive (false);
		scene.Get<DailyRewardController> ().ShowDailyOffer ();
		Assert.False (daily.panelDailyOffer.activeSelf);
	}
}
