/*
 * Tests of the menu's back button, its quit dialog, the shop tabs and the VIP and remove-ads
 * flags, each driving the built scene through button onClick events and stored preferences. Most
 * tests start from BuildWithoutTutorial so the tutorial overlay does not swallow input. A back
 * press closes one overlay per press in a fixed order before it opens the quit dialog. Confirming
 * quit also writes the double-coin timer to preferences.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class NavigationTests : MenuTest
{
	/// <summary>
	/// Sets the tutorial-done preference before Build, so the scene starts without the tutorial;
	/// the key must be written before Build, or the tutorial panel would already be open.
	/// </summary>
	static GameScene BuildWithoutTutorial ()
	{
		PlayerPrefs.SetInt ("TutorialFirstDone", 1);
		return Build ();
	}

	[Fact]
	public void BackClosesTheTopPanelThenAsksToQuitAndYesQuits ()
	{
		GameScene scene = BuildWithoutTutorial ();
		MenuEventListener menu = scene.Get<MenuEventListener> ();
		// The daily offer panel opens on start and is closed here so that it does not take the
		// first back press.
		menu.dailyOfferPanel.SetActive (false);
		menu.btnSetting.onClick.Invoke ();
		Assert.True (menu.panelSetting.activeSelf);
		// With the settings panel open, the first back closes it and must not open the quit
		// dialog; only a back with nothing left to close asks to quit.
		menu.back.onClick.Invoke ();
		Assert.False (menu.panelSetting.activeSelf);
		Assert.False (menu.quitPanel.activeSelf);
		menu.back.onClick.Invoke ();
		Assert.True (menu.quitPanel.activeSelf);

		// Quitting saves the double-coin timer: the value 1234 set here is expected back under the
		// TimeX2Coin key, along with a TimeSaveX2Coin entry.
		Constants.currentTimeX2Coin = 1234;
		menu.yesQuit.onClick.Invoke ();
		Assert.True (EngineHost.QuitRequested);
		Assert.False (menu.quitPanel.activeSelf);
		Assert.Equal (1234, PlayerPrefs.GetInt ("TimeX2Coin"));
		Assert.True (PlayerPrefs.HasKey ("TimeSaveX2Coin"));
	}

	[Fact]
	public void BackIsIgnoredUnderATutorialExceptItsThirdLevel3Step ()
	{
		// Build is used without the tutorial flag, so the tutorial dark panel is up and back
		// presses are dropped.
		GameScene scene = Build ();
		MenuEventListener menu = scene.Get<MenuEventListener> ();
		UITutorialController tutorial = scene.Get<UITutorialController> ();
		menu.dailyOfferPanel.SetActive (false);
		Assert.True (tutorial.panelDark.activeSelf);
		menu.back.onClick.Invoke ();
		Assert.False (menu.quitPanel.activeSelf);

		// Activating index 2 of stepTutorialLevel3 is the one tutorial step under which back still
		// opens the quit dialog.
		tutorial.stepTutorialLevel3 [2].SetActive (true);
		menu.back.onClick.Invoke ();
		Assert.True (menu.quitPanel.activeSelf);
		// No closes the dialog without asking the engine to quit.
		menu.noQuit.onClick.Invoke ();
		Assert.False (menu.quitPanel.activeSelf);
		Assert.False (EngineHost.QuitRequested);
	}

	[Fact]
	public void BackClosesOnePanelAtATimeByPriorityAndLeavesTheShop ()
	{
		GameScene scene = BuildWithoutTutorial ();
		MenuEventListener menu = scene.Get<MenuEventListener> ();
		GameObject dailyOffer = scene.Get<DailyBonusOffer> ().panelDailyOffer;
		Assert.True (dailyOffer.activeSelf);
		menu.panelSetting.SetActive (true);
		// Three overlays are open at once: the rate popup, the daily offer and settings. Each back
		// closes one, in that order, and the quit dialog stays shut until all three are gone.
		RateAppControl.instance.popup.SetActive (true);
		menu.back.onClick.Invoke ();
		Assert.False (RateAppControl.instance.popup.activeSelf);
		Assert.True (dailyOffer.activeSelf);
		menu.back.onClick.Invoke ();
		Assert.False (dailyOffer.activeSelf);
		Assert.True (menu.panelSetting.activeSelf);
		Assert.False (menu.quitPanel.activeSelf);
		menu.back.onClick.Invoke ();
		Assert.False (menu.panelSetting.activeSelf);

		// Back from the item shop returns to the main showCanvas instead of asking to quit.
		menu.itemShop.onClick.Invoke ();
		Assert.True (menu.itemCanvas.activeSelf);
		menu.back.onClick.Invoke ();
		Assert.False (menu.itemCanvas.activeSelf);
		Assert.True (menu.showCanvas.activeSelf);
		Assert.False (menu.quitPanel.activeSelf);
	}

	[Fact]
	public void ShopTabsOpenTheirListAndSetTheTopTab ()
	{
		GameScene scene = BuildWithoutTutorial ();
		MenuEventListener menu = scene.Get<MenuEventListener> ();
		UIItemControl shop = scene.Get<UIItemControl> ();
		// Each top-tab button stores its RewardedAdsType in Constants.TypeTabTop and plays the
		// Move state on its list, while the list it replaces returns to its idle state.
		menu.coinBtn.onClick.Invoke ();
		Assert.Equal (RewardedAdsType.GOLD, Constants.TypeTabTop);
		Assert.Equal ("ListItemShopMove", menu.listGold.GetComponent<Animator> ().currentState);
		menu.crystalBtn.onClick.Invoke ();
		Assert.Equal (RewardedAdsType.CRYSTAL, Constants.TypeTabTop);
		Assert.Equal ("ListItemShopMove", menu.listCrystal.GetComponent<Animator> ().currentState);
		Assert.Equal ("ListItemShopIdie", menu.listGold.GetComponent<Animator> ().currentState);

		shop.itemBtn.onClick.Invoke ();
		Assert.Equal (RewardedAdsType.ENERGY, Constants.TypeTabTop);
		Assert.Equal ("ListItemShopMove", shop.animListItem.currentState);
		shop.goldBtn.onClick.Invoke ();
		Assert.Equal (RewardedAdsType.GOLD, Constants.TypeTabTop);
		Assert.Equal ("ShopTabMove", shop.animGoldBtn.currentState);
		// The combo tab leaves TypeTabTop as it was (GOLD from the previous tab) and shows the
		// combo list over the shop background.
		shop.comboBtn.onClick.Invoke ();
		Assert.Equal (RewardedAdsType.GOLD, Constants.TypeTabTop);
		Assert.True (shop.listCombo.activeSelf);
		Assert.True (shop.bgShop.activeSelf);
	}

	[Fact]
	public void VipOverlayAndRemoveAdsBannerFollowTheirStoredFlags ()
	{
		GameScene scene = BuildWithoutTutorial ();
		UIItemControl shop = scene.Get<UIItemControl> ();
		Assert.False (shop.bgBlackVip.activeSelf);
		Assert.True (shop.removeAdsBanner.activeSelf);
		// Paying for the subscription SKU sets VIP to 1, which shows the black VIP overlay; VIP 2
		// hides it again once CheckBuyVip reruns.
		UnityPurchasing.PayForTest ("sub_crystalcore_3.99");
		Assert.Equal (1, Constants.GetVip ());
		Assert.True (shop.bgBlackVip.activeSelf);
		Constants.SetVip (2);
		shop.CheckBuyVip ();
		Assert.False (shop.bgBlackVip.activeSelf);

		// Once DataSocial holds the remove-ads flag, CheckRemoveAds hides both the shop banner and
		// the ad banner.
		DataSocial.instance.SetIsRemoveAds (1);
		shop.CheckRemoveAds ();
		Assert.False (shop.removeAdsBanner.activeSelf);
		Assert.False (AdmobController.instance.bannerShown);
	}

	[Fact]
	public void AStoredRemoveAdsPurchaseIsCopiedToDataSocial ()
	{
		// A remove-ads flag already in preferences at start is copied into DataSocial and the ad
		// controller during Build.
		PlayerPrefs.SetInt ("RemoveAds", 1);
		GameScene scene = BuildWithoutTutorial ();
		Assert.Equal (1, DataSocial.instance.GetIsRemoveAds ());
		Assert.True (AdmobController.instance.isAdsPurchased);
		Assert.False (scene.Get<UIItemControl> ().removeAdsBanner.activeSelf);
	}
}
