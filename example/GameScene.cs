/*
 * Stands in for the engine so the game's scripts can run outside Unity. Add creates each component
 * on an inactive GameObject, hands it to EngineHost.Fill and files it under its class name. Build
 * then wires references between components, turns the objects on and steps one frame per scene.
 * Because Unity runs Awake only when the object is activated, every field set before
 * SetActive(true) is already in place when that Awake runs. Tap and Describe use the same
 * name-keyed table, so Build must run first: Tap calls a method by reflection and steps a frame,
 * and Describe reads the menu's texts.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using com.miralio.sdkminigame;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays Unity's part: builds the first scene and the menu scene as the engine would load them
/// (components on inactive objects, serialized references filled, then activated), and steps frames.
/// </summary>
public class GameScene
{
	/// <summary>
	/// Keyed by the short class name, so each class has at most one entry and a later Add of the
	/// same class replaces it.
	/// </summary>
	readonly Dictionary<string, Component> components = new Dictionary<string, Component> ();

	public T Get<T> () where T : Component
	{
		// Throws KeyNotFoundException when no component of T was added.
		return (T)components [typeof(T).Name];
	}

	T Add<T> () where T : Component
	{
		GameObject go = new GameObject (typeof(T).Name);
		// Kept inactive so Unity holds back Awake and OnEnable until the caller has set the fields
		// those methods read.
		go.SetActive (false);
		T component = go.AddComponent<T> ();
		EngineHost.Fill (component, 12);
		components [typeof(T).Name] = component;
		return component;
	}

	static string Sku (string skuConstant)
	{
		// Reads a private static string of InAppPurchaseController by name; an unknown name makes
		// GetField return null and GetValue then throws.
		return (string)typeof(InAppPurchaseController).GetField (skuConstant, BindingFlags.NonPublic | BindingFlags.Static).GetValue (null);
	}

	static T Offer<T> (string skuConstant, string name) where T : ScriptableObject
	{
		T offer = ScriptableObject.CreateInstance<T> ();
		// A null constant gives the empty sku, as for the two packs built without one; T must have
		// public fields named exactly sku and namePackage.
		typeof(T).GetField ("sku").SetValue (offer, skuConstant == null ? string.Empty : Sku (skuConstant));
		typeof(T).GetField ("namePackage").SetValue (offer, name);
		return offer;
	}

	/// <summary>
	/// Builds both scenes, from whatever PlayerPrefs hold, and runs the first frame of each.
	/// </summary>
	public static GameScene Build ()
	{
		GameScene scene = new GameScene ();
		// First scene: the objects that survive scene loads.
		scene.Add<PluginController> ();
		scene.Add<InAppPurchaseController> ();
		scene.Add<DataManager> ();
		scene.Add<SDKManager> ();
		scene.Add<AdmobController> ();
		scene.Add<PlayGameServiceManager> ();
		// The hub's inspector lists the in-app product ids: the store's crystal products.
		List<string> inapp = new List<string> { Sku ("SKU_CRYSTAL1"), Sku ("SKU_CRYSTAL2"), Sku ("SKU_CRYSTAL3") };
		scene.Get<PluginController> ().InappAndroidCodes = inapp;
		// A separate copy, so changing one platform's list leaves the other as it was.
		scene.Get<PluginController> ().InappIOSCodes = new List<string> (inapp);
		scene.ActivateAll ();
		EngineHost.Step ();

		// Menu scene.
		List<Component> menu = new List<Component> {
			scene.Add<LoadJson> (), scene.Add<LoadJsonUpgrade> (), scene.Add<LoadJsonAchievement> (),
			scene.Add<UILevelOffer> (), scene.Add<SocialController> (), scene.Add<DialogSocial> (),
			scene.Add<PopupManager> (), scene.Add<DataSocial> (), scene.Add<RateAppControl> (),
			scene.Add<PopupOfferController> (), scene.Add<DailyBonusOffer> (), scene.Add<DailyRewardController> (),
			scene.Add<TutorialController> (), scene.Add<UITutorialController> (), scene.Add<IndexPlane> (),
			scene.Add<IndexPlaneUpdate> (), scene.Add<UIUpgradeControl> (), scene.Add<UpgradeRankController> (),
			scene.Add<SpinWheel> (), scene.Add<DailyMission> (), scene.Add<UIUpgradeItem> (),
			scene.Add<RecommendControl> (), scene.Add<VipController> (), scene.Add<BoxController> (),
			scene.Add<UIListItem> (), scene.Add<MenuEventListener> (), scene.Add<UIItemControl> (), scene.Add<ScrollSnapRect> ()
		};
		scene.Get<SocialController> ().uiLevelOffer = scene.Get<UILevelOffer> ();
		scene.Get<MenuEventListener> ().dailyMissionPanel = scene.Get<DailyMission> ();
		scene.Get<MenuEventListener> ().planeScroller = scene.Get<ScrollSnapRect> ();
		// One daily-offer panel and one not-enough popup, which both scripts reference.
		scene.Get<MenuEventListener> ().dailyOfferPanel = scene.Get<DailyBonusOffer> ().panelDailyOffer;
		scene.Get<MenuEventListener> ().popupNotEnough = scene.Get<UIListItem> ().popupNotEnough;
		// The shop's pack slots read offers 0 to 5 in this order; each offer runs for 24 hours.
		scene.Get<PopupOfferController> ().levelOffer = new List<LevelOffer> {
			Offer<PackOneTimePurchase> ("SKU_ONE_TIME_PURCHSE", "One-Time Pack"), Offer<PackX2Gold> ("SKU_X2GOLD", "X2 Gold"),
			Offer<PackUnlock5> ("SKU_UNLOCK5", "Unlock 5 Spaceships"), Offer<PackDark1> (null, "Dark Buster"),
			Offer<PackPhoenix1> (null, "Phoenix"), Offer<PackUnlockAll8> ("SKU_UNLOCKALL", "Unlock All Spaceships"),
			Offer<PackGold1> ("SKU_GOLD1", "Gold Pack 1"), Offer<PackGold2> ("SKU_GOLD2", "Gold Pack 2"),
			Offer<PackGold3> ("SKU_GOLD3", "Gold Pack 3"), Offer<PackGold4> ("SKU_GOLD4", "Gold Pack 4"),
			Offer<PackGold5> ("SKU_GOLD5", "Gold Pack 5"), Offer<PackGold6> ("SKU_GOLD6", "Gold Pack 6"),
			Offer<PackGoldX5Item> ("SKU_GOLD_X5ITEM", "Gold and Items"), Offer<PackGem2> ("SKU_GEM2", "Crystal Pack 2"),
			Offer<PackGem5> ("SKU_GEM5", "Crystal Pack 5"), Offer<PackStarfall5> ("SKU_STARFALL5", "Starfall Pack"),
			Offer<PackDeathWing3> ("SKU_DEATH3", "Death Wings Pack"), Offer<PackNightmare4> ("SKU_NIGHTMARE4", "Nightmare Pack"),
			Offer<PackThunder8> ("SKU_THUNDER8", "Thunder Pack"), Offer<PackSharpBlade2> ("SKU_SHARPBLADE2", "Sharp Blade Pack"),
			Offer<PackPhoenix8> ("SKU_PHOENIX8", "Phoenix Pack"), Offer<PackDark8> ("SKU_DARK8", "Dark Buster Pack")
		};
		foreach (LevelOffer offer in scene.Get<PopupOfferController> ().levelOffer) {
			offer.time = 24f;
		}
		// DailyBonusOffer.ShowOffer picks dailyOffers[DayOfYear % 4]; on day 45 that is index 1,
		// Invincible.
		scene.Get<DailyBonusOffer> ().dailyOffers = new List<DailyOffer> {
			Offer<GoldMinePack> ("SKU_GLOD_MINE", "Gold Mine"), Offer<InvinviblePack> ("SKU_INVINIBLE", "Invincible"),
			Offer<PowerupPack> ("SKU_POWER_UP", "Power Up"), Offer<TreasurePack> ("SKU_TREASURE", "Treasure")
		};
		// Activating in list order runs each Awake in that order, so the three JSON loaders wake
		// first, and all the wiring above is already set when any menu script wakes.
		foreach (Component c in menu) {
			c.gameObject.SetActive (true);
		}
		EngineHost.Step ();
		return scene;
	}

	void ActivateAll ()
	{
		foreach (Component c in components.Values) {
			c.gameObject.SetActive (true);
		}
	}

	/// <summary>
	/// Delivers a tap such as "UIListItem.BuyGoldClick:1" to the scene's component of that class.
	/// </summary>
	public void Tap (string tap)
	{
		// For "UIListItem.BuyGoldClick:1" the parts are "UIListItem.BuyGoldClick" and "1", dot is
		// 10, the target is the UIListItem entry, the method is BuyGoldClick, and the lookup wants
		// an overload taking one int. Text after a second colon is ignored; a name without a dot
		// or a non-numeric suffix throws.
		string[] parts = tap.Split (':');
		int dot = parts [0].LastIndexOf ('.');
		Component target = components [parts [0].Substring (0, dot)];
		string methodName = parts [0].Substring (dot + 1);
		object[] args = parts.Length > 1 ? new object[] { int.Parse (parts [1]) } : new object[0];
		// Searches public and non-public instance methods with exactly this parameter list; if
		// none matches, method is null and Invoke throws.
		MethodInfo method = target.GetType ().GetMethod (methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance,
			null, parts.Length > 1 ? new[] { typeof(int) } : Type.EmptyTypes, null);
		method.Invoke (target, args);
		// Lets one frame pass so that effects the call starts are visible to Describe.
		EngineHost.Step ();
	}

	/// <summary>
	/// What the menu shows: the wallet, energy and its counter, the selected plane, and an open dialog or popup.
	/// </summary>
	public string Describe ()
	{
		MenuEventListener m = Get<MenuEventListener> ();
		StringBuilder sb = new StringBuilder ();
		sb.AppendLine ("Coins: " + m.txtCoin.text);
		sb.AppendLine ("Crystals: " + m.txtCrystal.text);
		// The counter appears only while its own object is active; activeSelf ignores whether its
		// parents are.
		sb.AppendLine ("Energy: " + m.txtEnergy.text + (m.txtCounter.gameObject.activeSelf ? " (next in " + m.txtCounter.text + ")" : ""));
		sb.AppendLine ("Plane: " + m.NamePlane.GetComponent<Text> ().text);
		sb.AppendLine ("Tier: " + m.txtTier.text);
		sb.AppendLine ("Cards: " + m.txtCardRequire.text);
		sb.AppendLine ("Locked: " + (m.lockPlane.activeSelf ? "yes" : "no"));
		DialogSocial dialog = Get<DialogSocial> ();
		UIListItem shop = Get<UIListItem> ();
		if (dialog.panelDialog.activeSelf) {
			sb.AppendLine ("Dialog: " + dialog.txtDialog.text);
		}
		if (shop.popupSuccess.activeSelf) {
			sb.AppendLine ("Popup: " + shop.txtSuccessContent.text);
		}
		// This is the same object MenuEventListener holds, so an opening by either script shows up
		// here.
		if (shop.popupNotEnough.activeSelf) {
			sb.AppendLine ("Popup: not enough crystals");
		}
		return sb.ToString ();
	}
}
