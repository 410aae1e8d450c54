/*
 * Builds the menu scene over PlayerPrefs prepared through Constants and checks what
 * MenuEventListener shows and changes. The tests cover the wallet and plane texts, paging between
 * planes, unlocking planes with cards, buying energy with crystals, the level shortcut, rank card
 * requirements and store-only planes. State is written before Build so the scene reads it at
 * start. Later changes take effect through taps, onClick.Invoke or CheckActive.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : MenuTest
{
	[Fact]
	public void StartShowsStoredWalletAndCurrentPlane ()
	{
		Constants.SetGold (1234);
		Constants.SetCrystal (56);
		Constants.SetEnergy (78);
		// Per-plane keys are zero-based while currentPlane counts from 1, so plane 2 shows the
		// level stored under index 1.
		Constants.SetLevelPlane (1, 3);
		Constants.SetCardCollectPlane (1, 12);
		Constants.currentPlane.Value = 2;
		MenuEventListener m = Build ().Get<MenuEventListener> ();

		Assert.Equal ("1234", m.txtCoin.text);
		Assert.Equal ("56", m.txtCrystal.text);
		Assert.Equal ("78", m.txtEnergy.text);
		Assert.Equal ("Redhorn Lv.3", m.NamePlane.GetComponent<Text> ().text);
		// Twelve of thirty cards is short, so the count is shown in red.
		Assert.Equal ("<color=red>12</color>/30", m.txtCardRequire.text);
		Assert.True (m.lockPlane.activeSelf);
	}

	[Fact]
	public void PagingSelectsThePlaneThatTheMenuShowsAndUnlocks ()
	{
		Constants.SetLevelPlane (2, 2);
		Constants.SetCardCollectPlane (2, 31);
		GameScene scene = Build ();
		MenuEventListener m = scene.Get<MenuEventListener> ();
		scene.Tap ("ScrollSnapRect.PreviousScreen");
		scene.Tap ("ScrollSnapRect.NextScreen");
		scene.Tap ("ScrollSnapRect.NextScreen");
		// One Previous tap and two Next taps from plane 1 end on plane 3, which shows the level
		// and card count of index 2.
		Assert.Equal (3, Constants.currentPlane.Value);
		Assert.Equal ("Sharpblade Lv.2", m.NamePlane.GetComponent<Text> ().text);
		Assert.Equal ("31/30", m.txtCardRequire.text);
		Assert.True (m.lockPlane.activeSelf);

		// 31 cards meet the 30 needed, so buying unlocks index 2 and nothing else.
		m.buyPlane.onClick.Invoke ();
		Assert.Equal (1, Constants.GetLockPlane (2));
		Assert.Equal (0, Constants.GetLockPlane (1));
		Assert.False (m.lockPlane.activeSelf);
	}

	[Fact]
	public void UnlockingWithCardsCarriesTheRestOverOrSaysNotEnough ()
	{
		Constants.SetCardCollectPlane (2, 35);
		Constants.SetCardCollectPlane (3, 29);
		Constants.currentPlane.Value = 3;
		GameScene scene = Build ();
		MenuEventListener m = scene.Get<MenuEventListener> ();
		DialogSocial dialog = scene.Get<DialogSocial> ();

		m.buyPlane.onClick.Invoke ();
		Assert.Equal (1, Constants.GetLockPlane (2));
		// The unlock spends 30 of the 35 cards and carries 5 over toward the next requirement of
		// 60.
		Assert.Equal (5, Constants.GetCardCollectPlane (2));
		Assert.Equal ("Unlock spacecraft successful!", dialog.txtDialog.text);
		Assert.False (m.lockPlane.activeSelf);
		Assert.Equal ("<color=red>5</color>/60", m.txtCardRequire.text);

		Constants.currentPlane.Value = 4;
		m.buyPlane.onClick.Invoke ();
		// 29 cards fall one short of 30, so nothing changes and the dialog says so.
		Assert.Equal (0, Constants.GetLockPlane (3));
		Assert.Equal (29, Constants.GetCardCollectPlane (3));
		Assert.Equal ("Not enough card to unlock!", dialog.txtDialog.text);
	}

	[Fact]
	public void EnergyForCrystalsRisesInPriceAndOpensNotEnough ()
	{
		Constants.SetCrystal (120);
		GameScene scene = Build ();
		MenuEventListener m = scene.Get<MenuEventListener> ();

		// Two buys at 10 crystals each take 120 down to 100; the price then shown is 20, which the
		// third buy pays.
		scene.Tap ("MenuEventListener.BuyEnergy");
		scene.Tap ("MenuEventListener.BuyEnergy");
		Assert.Equal (100, Constants.GetCrystal ());
		Assert.Equal (300, Constants.GetEnergy ());
		Assert.Equal ("300", m.txtEnergy.text);
		Assert.Equal ("20", m.txtPriceEnergy.text);
		scene.Tap ("MenuEventListener.BuyEnergy");
		Assert.Equal (80, Constants.GetCrystal ());

		// With six buys counted the price is 40, leaving 40 crystals.
		PlayerPrefs.SetInt ("NumberBuyEnergy", 6);
		scene.Tap ("MenuEventListener.BuyEnergy");
		Assert.Equal (40, Constants.GetCrystal ());
		Assert.Equal ("40", m.txtPriceEnergy.text);

		// At ten buys, 40 crystals are not enough: the popup opens and crystals, energy and count
		// stay as they were.
		PlayerPrefs.SetInt ("NumberBuyEnergy", 10);
		scene.Tap ("MenuEventListener.BuyEnergy");
		Assert.True (m.popupNotEnough.activeSelf);
		Assert.Equal (40, Constants.GetCrystal ());
		Assert.Equal (500, Constants.GetEnergy ());
		Assert.Equal (10, PlayerPrefs.GetInt ("NumberBuyEnergy"));
		scene.Get<UIListItem> ().okNotEnough.onClick.Invoke ();
		Assert.False (m.popupNotEnough.activeSelf);

		// The button judges the next price by the crystals left after the buy.
		Constants.SetCrystal (65);
		scene.Tap ("MenuEventListener.BuyEnergy");
		// 65 − 60 leaves 5, so the energy button shows its disabled sprite.
		Assert.Equal (5, Constants.GetCrystal ());
		Assert.Same (m.disableBtnEnegry, m.btnEnegry.sprite);
	}

	[Fact]
	public void HackLevelMarksEveryLevelDoneOnlyOnTheThirdTap ()
	{
		MenuEventListener m = Build ().Get<MenuEventListener> ();
		m.hackLevel.onClick.Invoke ();
		// A single tap changes nothing; the third sets 180 stars and 59 completed levels.
		Assert.Equal (0, Constants.GetStar ());
		Assert.Equal (0, Constants.GetLevelCompleted ());
		m.hackLevel.onClick.Invoke ();
		m.hackLevel.onClick.Invoke ();
		Assert.Equal (180, Constants.GetStar ());
		Assert.Equal (59, Constants.GetLevelCompleted ());
	}

	[Fact]
	public void RankSetsTheCardRequirementForUnlockAndNextRank ()
	{
		PlayerPrefs.SetInt ("LevelRankPlane3", 2);
		Constants.SetCardCollectPlane (3, 90);
		Constants.currentPlane.Value = 4;
		GameScene scene = Build ();
		MenuEventListener m = scene.Get<MenuEventListener> ();
		// Rank 2 on index 3 asks for 100 cards, so 90 is shown in red and the unlock fails.
		Assert.Equal ("<color=red>90</color>/100", m.txtCardRequire.text);
		m.buyPlane.onClick.Invoke ();
		Assert.Equal (0, Constants.GetLockPlane (3));
		Assert.Equal (90, Constants.GetCardCollectPlane (3));

		Constants.SetCardCollectPlane (3, 170);
		m.buyPlane.onClick.Invoke ();
		// 170 cards pay the 100 and leave 70 toward the next rank's 150.
		Assert.Equal (1, Constants.GetLockPlane (3));
		Assert.Equal ("NEXT RANK", m.txtTier.text);
		Assert.Equal ("<color=red>70</color>/150", m.txtCardRequire.text);

		PlayerPrefs.SetInt ("LevelRankPlane3", 4);
		m.CheckActive ();
		// At rank 4 the requirement is hidden and rank marker 4 is shown.
		Assert.False (m.cardRequire.activeSelf);
		Assert.True (m.listRank [4].activeSelf);
	}

	[Fact]
	public void StorePlaneIsNotUnlockedByCardsAndHidesTheRequirement ()
	{
		Constants.SetCardCollectPlane (10, 500);
		Constants.currentPlane.Value = 11;
		GameScene scene = Build ();
		MenuEventListener m = scene.Get<MenuEventListener> ();
		Assert.False (m.cardRequire.activeSelf);
		// Index 10 is sold for money: its price replaces UNLOCK and the card requirement is
		// hidden.
		Assert.Equal ("$9.99", m.costPlane.text);

		m.buyPlane.onClick.Invoke ();
		// Buying keeps the plane locked, leaves its 500 cards and opens no dialog.
		Assert.Equal (0, Constants.GetLockPlane (10));
		Assert.Equal (500, Constants.GetCardCollectPlane (10));
		Assert.False (scene.Get<DialogSocial> ().panelDialog.activeSelf);

		Constants.currentPlane.Value = 2;
		m.CheckActive ();
		Assert.True (m.cardRequire.activeSelf);
		Assert.Equal ("UNLOCK", m.costPlane.text);
	}
}
