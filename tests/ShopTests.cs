/*
 * Tests of buying shop items and gold packs with crystals, and of the one-time ten-percent
 * discount. Each buy either charges crystals and grants the item, or opens the not-enough popup
 * and changes nothing. The discount flag changes the shown prices until one purchase succeeds.
 */
using UnityEngine;
using Xunit;

public class ShopTests : MenuTest
{
	[Fact]
	public void BuyingMissilesChargesCrystalsOrOpensNotEnough ()
	{
		Constants.SetCrystal (25);
		GameScene scene = Build ();
		UIListItem shop = scene.Get<UIListItem> ();

		// Item 1 costs 10 crystals and grants 3 rockets: 25 → 15.
		shop.BuyItemClick (1);
		Assert.Equal (15, Constants.GetCrystal ());
		Assert.Equal (3, Constants.GetRocket ());
		Assert.False (shop.popupNotEnough.activeSelf);

		Constants.SetCrystal (5);
		shop.BuyItemClick (1);
		Assert.True (shop.popupNotEnough.activeSelf);
		Assert.Equal (5, Constants.GetCrystal ());
		Assert.Equal (3, Constants.GetRocket ());
	}

	[Fact]
	public void GoldPacksChargeCrystalsAndTheDiscountIsUsedOnce ()
	{
		Constants.SetCrystal (135);
		Constants.isReduce10Percent = true;
		GameScene scene = Build ();
		UIListItem shop = scene.Get<UIListItem> ();
		MenuEventListener m = scene.Get<MenuEventListener> ();
		// Gold pack 1 shows 36 under the discount; buying it takes 135 → 99 crystals for 5000
		// gold, clears the discount and shows the full 40 again.
		Assert.Equal ("36", shop.buyGold1.text);
		Assert.True (shop.reduce10Percent.activeSelf);

		shop.BuyGoldClick (1);
		Assert.Equal (99, Constants.GetCrystal ());
		Assert.Equal (5000, Constants.GetGold ());
		Assert.Equal ("5000", m.txtCoin.text);
		Assert.Equal ("99", m.txtCrystal.text);
		Assert.False (Constants.isReduce10Percent);
		Assert.Equal ("40", shop.buyGold1.text);
		Assert.False (shop.reduce10Percent.activeSelf);
		// The buttons are judged on the full prices again: 99 crystals can't buy the 100 pack.
		Assert.Same (shop.disableBtn, shop.buy100.sprite);

		// Pack 2 costs 70 crystals for 10000 gold (99 → 29); 29 cannot buy pack 3.
		shop.BuyGoldClick (2);
		Assert.Equal (29, Constants.GetCrystal ());
		Assert.Equal (15000, Constants.GetGold ());
		shop.BuyGoldClick (3);
		Assert.True (shop.popupNotEnough.activeSelf);
		Assert.Equal (29, Constants.GetCrystal ());
		Assert.Equal (15000, Constants.GetGold ());
	}

	[Fact]
	public void FailedBuyKeepsTheDiscountAndItemsUseIt ()
	{
		Constants.SetCrystal (8);
		Constants.isReduce10Percent = true;
		Constants.currentTimeX2Coin = 0;
		GameScene scene = Build ();
		UIListItem shop = scene.Get<UIListItem> ();

		// 8 crystals cannot pay the discounted support price of 9, and the discount stays in
		// place.
		shop.BuyItemClick (2);
		Assert.True (shop.popupNotEnough.activeSelf);
		Assert.True (Constants.isReduce10Percent);
		Assert.Equal ("9", shop.buyItemSupport.text);
		Assert.Equal (0, Constants.GetSupport ());

		Constants.SetCrystal (70);
		// The first double-coin buy takes 70 → 40, the second 40 → 5 at the shown 35; each adds
		// 43200 to TimeX2Coin (0 → 43200 → 86400).
		shop.BuyItemClick (4);
		Assert.Equal (40, Constants.GetCrystal ());
		Assert.Equal (43200, PlayerPrefs.GetInt ("TimeX2Coin"));
		Assert.Equal ("35", shop.buyItemX2.text);
		shop.BuyItemClick (4);
		Assert.Equal (5, Constants.GetCrystal ());
		Assert.Equal (86400, PlayerPrefs.GetInt ("TimeX2Coin"));
	}
}
