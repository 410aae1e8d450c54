/*
 * Tests of the menu's fight and upgrade buttons: plane stats are set from the plane's level, and
 * the upgrade screen is gated by the level offer, the plane's lock and a pending upgrade of
 * another plane. A pending upgrade is read from the NamePlaneUpgrade preference, which must be
 * written before Build.
 */
using UnityEngine;
using Xunit;

public class UpgradeTests : MenuTest
{
	[Fact]
	public void FightTakesPlaneStatsFromItsLevelAndLoadsSelectLevel ()
	{
		Constants.SetLevelPlane (0, 3);
		GameScene scene = Build ();

		scene.Get<MenuEventListener> ().fight.onClick.Invoke ();
		// Level 3 gives attack 175, defence 160 and energy 130.
		Assert.Equal (175, Constants.attackPlane.Value);
		Assert.Equal (160, Constants.defendPlane.Value);
		Assert.Equal (130, Constants.energyPlane.Value);
		// Without a fading object the menu asks once, for "Loading", which loads SCENE.
		Assert.Equal ("Loading", EngineHost.LoadedScene);
		Assert.Equal (1, EngineHost.ScenesLoaded);
		new GameObject ("Loading").AddComponent<LoadingScreen> ();
		EngineHost.Step ();
		Assert.Equal ("SelectLevel", EngineHost.LoadedScene);
	}

	[Fact]
	public void UpgradeWhileAnotherPlaneUpgradesShowsWait ()
	{
		// A pending upgrade of a different plane makes the upgrade button open a wait dialog
		// naming it, instead of the upgrade screen.
		PlayerPrefs.SetString ("NamePlaneUpgrade", "Redhorn Lv.2");
		GameScene scene = Build ();
		MenuEventListener menu = scene.Get<MenuEventListener> ();

		menu.upgrade.onClick.Invoke ();
		Assert.True (scene.Get<DialogSocial> ().panelDialog.activeSelf);
		Assert.Equal ("Please wait while 'Redhorn Lv.2' upgrade!", scene.Get<DialogSocial> ().txtDialog.text);
		Assert.False (menu.LastUpgradeCanvas.activeSelf);
	}

	[Fact]
	public void FightIsIgnoredUnderTheOfferAndPastTheTableUsesTheLastStats ()
	{
		Constants.SetLevelPlane (0, 15);
		GameScene scene = Build ();
		MenuEventListener menu = scene.Get<MenuEventListener> ();
		// The stat is set to -1 so that a fight click under the open offer panel can be seen to
		// leave it untouched and load no scene.
		Constants.attackPlane.Value = -1;

		scene.Get<UILevelOffer> ().panelLeveOffer.SetActive (true);
		menu.fight.onClick.Invoke ();
		Assert.Null (EngineHost.LoadedScene);
		Assert.Equal (-1, Constants.attackPlane.Value);

		scene.Get<UILevelOffer> ().panelLeveOffer.SetActive (false);
		menu.fight.onClick.Invoke ();
		// Level 15 is past the stats table, so the last row applies: 350, 300 and 200.
		Assert.Equal (350, Constants.attackPlane.Value);
		Assert.Equal (300, Constants.defendPlane.Value);
		Assert.Equal (200, Constants.energyPlane.Value);
	}

	[Fact]
	public void UpgradeOpensForItsOwnPlaneButNotForALockedPlaneOrUnderTheOffer ()
	{
		// The pending upgrade here names the current plane, so the upgrade screen opens and hides
		// the main canvas and the shop button.
		PlayerPrefs.SetString ("NamePlaneUpgrade", "Yellowstone Lv.0");
		GameScene scene = Build ();
		MenuEventListener menu = scene.Get<MenuEventListener> ();
		DialogSocial dialog = scene.Get<DialogSocial> ();

		scene.Get<UILevelOffer> ().panelLeveOffer.SetActive (true);
		menu.upgrade.onClick.Invoke ();
		Assert.False (menu.LastUpgradeCanvas.activeSelf);
		scene.Get<UILevelOffer> ().panelLeveOffer.SetActive (false);
		menu.upgrade.onClick.Invoke ();
		Assert.True (menu.LastUpgradeCanvas.activeSelf);
		Assert.False (menu.showCanvas.activeSelf);
		Assert.False (menu.itemShop.gameObject.activeSelf);

		// Plane 2 is locked: neither the upgrade screen nor the wait dialog opens.
		menu.LastUpgradeCanvas.SetActive (false);
		Constants.currentPlane.Value = 2;
		// CheckActive reruns after the plane change, so the upgrade button sees plane 2's locked
		// state.
		menu.CheckActive ();
		menu.upgrade.onClick.Invoke ();
		Assert.False (menu.LastUpgradeCanvas.activeSelf);
		Assert.False (dialog.panelDialog.activeSelf);
	}
}
