/*
 * Connects the game to Unity Purchasing. It registers each product ID with its product type,
 * starts purchases, and turns every completed purchase into in-game rewards. Start keeps the
 * object alive across scene loads, publishes it through the static instance and begins
 * initialization. OnInitialized then stores the store controller and extension provider, reads the
 * VIP subscription receipt and copies the store's localized prices over the hard-coded USD text
 * fields. A purchase runs from a Buy* wrapper through BuyProductID and InitiatePurchase to
 * ProcessPurchase, and from there to OnPurchaseAddMoney, which matches the product ID and calls
 * into the game's singletons. RestorePurchases re-grants owned content on Apple platforms only.
 */
using System.Collections.Generic;
using UnityEngine;

using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Extension;
using UnityEngine.UI;
using com.miralio.sdkminigame;

using UnityEngine.EventSystems;
using System;

/// <summary>
/// Unity Purchasing calls back into this component as its IStoreListener. It calls OnInitialized or
/// OnInitializeFailed after UnityPurchasing.Initialize, and ProcessPurchase or OnPurchaseFailed
/// after each InitiatePurchase. Those callbacks arrive some time after the call that started them,
/// never inside it. So no public method here returns the outcome of a purchase; callers only start
/// the flow and the rewards appear later.
/// </summary>
public class InAppPurchaseController : MonoBehaviour, IStoreListener
{


    /// <summary>
    /// Assigned in Start, not Awake. Scripts that read it during their own Awake, or in a Start
    /// that runs before this one, see null. A copy of this component in a later-loaded scene would
    /// replace the reference when its own Start runs.
    /// </summary>
    public static InAppPurchaseController instance;



    /// <summary>
    /// Stays null until OnInitialized runs. IsInitialized, BuyProductID and RestorePurchases all
    /// test it before they touch the store.
    /// </summary>
    private IStoreController m_StoreController;          // The Unity Purchasing system.
    /// <summary>
    /// Set together with m_StoreController in OnInitialized. RestorePurchases asks it for the Apple
    /// extension, so it must be non-null before a restore can start.
    /// </summary>
    private IExtensionProvider m_StoreExtensionProvider; // The store-specific Purchasing subsystems.

    /*
	Galaxy Attack 1.2.0
	key_noads_0.99, key_onetimepurchase_0.99, sub_crystalcore_3.99
	key_20crystals_0.99, key_90crystals_2.99, key_210crystals_5.99
	key_supreme_4.99, key_phoenix_buying_9.99
*/

    private const string SKU_REMOVE_ADS = "key_noads_0.99";
    /// <summary>
    /// Each ID is passed to AddProduct with no store-specific override, so the same string must be
    /// the product ID configured in every store. OnPurchaseAddMoney and RestorePurchases compare
    /// IDs case-insensitively, but the price switch in OnInitialized matches them exactly.
    /// </summary>
    private const string SKU_ONE_TIME_PURCHSE = "key_onetimepurchase_0.99";
    /// <summary>
    /// The only product registered as a Subscription. OnInitialized reads its receipt through
    /// SubscriptionManager to set the VIP flag.
    /// </summary>
    private const string SKU_VIP = "sub_crystalcore_3.99";
    private const string SKU_CRYSTAL1 = "key_20crystals_0.99";
    private const string SKU_CRYSTAL2 = "key_90crystals_2.99";
    private const string SKU_CRYSTAL3 = "key_210crystals_5.99";
    private const string SKU_BOX3 = "key_supreme_4.99";
    /// <summary>
    /// Registered as non-consumable. RestorePurchases unlocks plane slot 10 for it only while that
    /// slot is still locked.
    /// </summary>
    private const string SKU_PLANE_PHOENIX = "key_phoenix_buying_9.99";


    /// <summary>
    /// Energy packs are consumables. OnPurchaseAddMoney adds 15, 40 and 100 energy for them.
    /// </summary>
    private const string SKU_ENERGY1 = "com.miralio.galaxy.energy1";
    private const string SKU_ENERGY2 = "com.miralio.galaxy.energy2";
    private const string SKU_ENERGY3 = "com.miralio.galaxy.energy3";

    /// <summary>
    /// Registered as a consumable, but its purchase unlocks plane slot 5, and its localized price
    /// goes into textThunder.
    /// </summary>
    private const string SKU_PLANE1 = "com.miralio.galaxy.plane1";


    /// <summary>
    /// The cheap gold, crystal and energy packs are consumables and are not handled by
    /// RestorePurchases.
    /// </summary>
    private const string SKU_GOLD_CHEAP1 = "com.miralio.galaxy.gold1";
    private const string SKU_GOLD_CHEAP2 = "com.miralio.galaxy.gold2";
    private const string SKU_GOLD_CHEAP3 = "com.miralio.galaxy.gold3";
    private const string SKU_CRYSTAL_CHEAP1 = "com.miralio.galaxy.crystal5";
    private const string SKU_CRYSTAL_CHEAP2 = "com.miralio.galaxy.crystal6";
    private const string SKU_CRYSTAL_CHEAP3 = "com.miralio.galaxy.crystal7";
    private const string SKU_ENERGY_CHEAP = "com.miralio.galaxy.energy4";



    /// <summary>
    /// Combo packs are consumables. Only combos 1, 2 and 4 have rewards in OnPurchaseAddMoney.
    /// </summary>
    private const string SKU_COMBO1 = "com.miralio.galaxy.combo1";
    private const string SKU_COMBO2 = "com.miralio.galaxy.combo2";
    private const string SKU_COMBO3 = "com.miralio.galaxy.combo3";
    private const string SKU_COMBO4 = "com.miralio.galaxy.combo4";
    private const string SKU_COMBO5 = "com.miralio.galaxy.combo5";
    private const string SKU_COMBO6 = "com.miralio.galaxy.combo6";

    // Cac goi cac loai khac
    private const string SKU_PLANE_DARKBUSTER = "com.miralio.galaxy.darkbuster";
    /// <summary>
    /// These four IDs are granted through DailyBonusOffer when it exists. The invinible one also
    /// has a fallback and a restore branch that unlock plane slots 1 to 11.
    /// </summary>
    private const string SKU_GLOD_MINE = "com.miralio.galaxy.goldmine";
    private const string SKU_INVINIBLE = "com.miralio.galaxy.invinible";
    private const string SKU_POWER_UP = "com.miralio.galaxy.powerup";
    private const string SKU_TREASURE = "com.miralio.galaxy.treasure";

    // Cac goi IAP level
    private const string SKU_GOLD1 = "com.miralio.galaxy.packgold1";
    /// <summary>
    /// The level-offer IDs are all rewarded by one call, PopupOfferController.BuySuccessLevelOffer,
    /// and the SKU itself is not passed to that call.
    /// </summary>
    private const string SKU_GOLD2 = "com.miralio.galaxy.packgold2";
    private const string SKU_GOLD3 = "com.miralio.galaxy.packgold3";
    private const string SKU_GOLD4 = "com.miralio.galaxy.packgold4";
    private const string SKU_GOLD5 = "com.miralio.galaxy.packgold5";
    private const string SKU_GOLD6 = "com.miralio.galaxy.packgold6";
    private const string SKU_GOLD_X5ITEM = "com.miralio.galaxy.gold_x5item";
    private const string SKU_GEM2 = "com.miralio.galaxy.gem2";
    private const string SKU_GEM5 = "com.miralio.galaxy.gem5";
    private const string SKU_STARFALL5 = "com.miralio.galaxy.starfall5";
    private const string SKU_DEATH3 = "com.miralio.galaxy.deathwings3";
    private const string SKU_NIGHTMARE4 = "com.miralio.galaxy.nightmare4";
    private const string SKU_THUNDER8 = "com.miralio.galaxy.thunder8";
    private const string SKU_SHARPBLADE2 = "com.miralio.galaxy.sharpblade2";
    private const string SKU_PHOENIX8 = "com.miralio.galaxy.phoenix8";
    private const string SKU_DARK8 = "com.miralio.galaxy.dark8";
    /// <summary>
    /// The only consumable in this level-offer group. The others from starfall5 onward are
    /// non-consumable and several have restore branches.
    /// </summary>
    private const string SKU_X2GOLD = "com.miralio.galaxy.x2gold";
    private const string SKU_UNLOCK5 = "com.miralio.galaxy.unlock5";
    private const string SKU_UNLOCKALL = "com.miralio.galaxy.unlockall";


    /// <summary>
    /// The price labels start with these USD strings. OnInitialized overwrites each one with the
    /// store's localized price string once initialization succeeds. Because they are public and
    /// serialized, a value set in the Inspector replaces these initializers. A field whose SKU
    /// never reaches the switch keeps whatever value it had.
    /// </summary>
    public string textEnergy1 = "0.99 USD";
    public string textEnergy2 = "1.99 USD";
    public string textEnergy3 = "3.99 USD";
    public string textGoldCheap1 = "0.99 USD";
    public string textGoldCheap2 = "1.99 USD";
    public string textGoldCheap3 = "2.99 USD";
    public string textCrystalCheap1 = "0.99 USD";
    public string textCrystalCheap2 = "1.99 USD";
    public string textCrystalCheap3 = "2.99 USD";
    public string textEnergyCheap = "0.99 USD";
    public string textCombo1 = "0.99 USD";
    public string textCombo2 = "1.99 USD";
    public string textCombo3 = "2.99 USD";
    public string textCombo4 = "0.99 USD";
    public string textCombo5 = "9.99 USD";
    public string textCombo6 = "2.99 USD";
    /// <summary>
    /// Filled from the SKU_PLANE1 price, not from the thunder8 level pack, whose price goes to
    /// txtPack_Thunder8.
    /// </summary>
    public string textThunder = "2.99 USD";
    /// <summary>
    /// Filled from SKU_PLANE_DARKBUSTER in OnInitialized.
    /// </summary>
    public string textDarkBusterPlane = "9.99 USD";

    public string textRemoveAds = "0.99 USD";
    public string txtOneTimePurchase = "0.99 USD";
    public string textVip = "3.99 USD";
    public string textCrystal1 = "0.99 USD";
    public string textCrystal2 = "2.99 USD";
    public string textCrystal3 = "5.99 USD";
    /// <summary>
    /// Filled from SKU_BOX3.
    /// </summary>
    public string txtPriceBox3 = "4.99 USD";
    public string textPhoenixPlane = "9.99 USD";

    public string txtPriceGoldMine = "4.99 USD";
    public string txtPriceInvinible = "19.99 USD";
    public string txtPricePowerUp = "2.99 USD";
    public string txtPriceTreasure = "1.99 USD";


    /// <summary>
    /// Level-pack prices. The number in a field name does not track the SKU number; for example,
    /// txtPack_Gold10 is filled from SKU_GOLD6. The switch in OnInitialized holds the exact
    /// mapping.
    /// </summary>
    public string txtPack_Gold1 = "0.99 USD";
    public string txtPack_Gold2 = "1.99 USD";
    public string txtPack_Gold5 = "4.99 USD";
    public string txtPack_Gold10 = "9.99 USD";
    public string txtPack_x2Gold = "4.99 USD";
    public string txtPack_Gold_x5Item = "1.99 USD";
    public string txtPack_Gem2 = "1.99 USD";
    public string txtPack_Gem5 = "4.99 USD";
    public string txtPack_Unlock5 = "4.99 USD";
    public string txtPack_Starfall5 = "0.99 USD";
    public string txtPack_DeathWing3 = "2.99 USD";
    public string txtPack_Nightmare4 = "1.99 USD";
    public string txtPack_Thunder8 = "4.99 USD";
    public string txtPack_SharpBlade2 = "2.99 USD";
    public string txtPack_Phoenix8 = "4.99 USD";
    public string txtPack_Dark8 = "4.99 USD";
    /// <summary>
    /// Filled from SKU_UNLOCKALL.
    /// </summary>
    public string txtPack_UnlockAll8 = "4.99 USD";

    /// <summary>
    /// Start runs once per component. The null check only skips initialization if the controller
    /// was already set.
    /// </summary>
    void Start()
	{

    
        // The object survives scene changes, so the one store connection and its price strings
        // stay available to later menus.
        DontDestroyOnLoad(gameObject);
        // Published after DontDestroyOnLoad and before initialization starts. Code reached from
        // Start's own calls can already use the instance.
        instance = this;
        // If we haven't set up the Unity Purchasing reference
        if (m_StoreController == null)
        {
            // Begin to configure our connection to Purchasing
            InitializePurchasing();
        }


    }


    /// <summary>
    /// Each Buy* method forwards one fixed SKU to BuyProductID. Nothing is granted here; any reward
    /// comes later through ProcessPurchase, or at once in test mode.
    /// </summary>
    public void BuyRemoveAds()
    {
        BuyProductID (SKU_REMOVE_ADS);
    }
    public void BuyCrystal1()
    {
        BuyProductID (SKU_CRYSTAL1);
    }
    public void BuyCrystal2()
    {
        BuyProductID (SKU_CRYSTAL2);
    }
    public void BuyCrystal3()
    {
        BuyProductID (SKU_CRYSTAL3);
    }
    public void BuyEnergy1()
    {
        BuyProductID (SKU_ENERGY1);
    }
    public void BuyEnergy2()
    {
        BuyProductID (SKU_ENERGY2);
    }
    public void BuyEnergy3()
    {
        BuyProductID (SKU_ENERGY3);
    }
    /// <summary>
    /// SKU_PLANE1 is rewarded in OnPurchaseAddMoney by unlocking plane slot 5.
    /// </summary>
    public void BuyPlane()
    {
        BuyProductID (SKU_PLANE1);
    }
    public void BuyGoldCheap1()
    {
        BuyProductID (SKU_GOLD_CHEAP1);
    }
    public void BuyGoldCheap2()
    {
        BuyProductID (SKU_GOLD_CHEAP2);
    }
    public void BuyGoldCheap3()
    {
        BuyProductID (SKU_GOLD_CHEAP3);
    }
    public void BuyCrystalCheap1()
    {
        BuyProductID (SKU_CRYSTAL_CHEAP1);
    }
    public void BuyCrystalCheap2()
    {
        BuyProductID (SKU_CRYSTAL_CHEAP2);
    }
    public void BuyCrystalCheap3()
    {
        BuyProductID (SKU_CRYSTAL_CHEAP3);
    }
    /// <summary>
    /// This pack sets energy to exactly 100 instead of adding to it.
    /// </summary>
    public void BuyEnergyCheap()
    {
        BuyProductID (SKU_ENERGY_CHEAP);
    }
    public void BuyCombo1()
    {
        BuyProductID (SKU_COMBO1);
    }
    public void BuyCombo2()
    {
        BuyProductID(SKU_COMBO2);
    }
    public void BuyCombo3()
    {
        BuyProductID (SKU_COMBO3);
    }
    public void BuyCombo4()
    {
        BuyProductID (SKU_COMBO4);
    }
    public void BuyCombo5()
    {
        BuyProductID (SKU_COMBO5);
    }
    public void BuyCombo6()
    {
        BuyProductID (SKU_COMBO6);
    }
    /// <summary>
    /// Buys the subscription product. The reward is delegated to VipController in
    /// OnPurchaseAddMoney.
    /// </summary>
    public void BuyVip()
    {
        BuyProductID (SKU_VIP);
    }
    public void BuyPhoenixPlane()
    {
        BuyProductID (SKU_PLANE_PHOENIX);
    }
    /// <summary>
    /// The reward is only opening the BoxController reward panels.
    /// </summary>
    public void BuyBox3()
    {
        BuyProductID (SKU_BOX3);
    }
    /// <summary>
    /// Unlocks plane slot 11 once ProcessPurchase delivers the purchase.
    /// </summary>
    public void BuyDarkBusterPlane()
    {
        BuyProductID(SKU_PLANE_DARKBUSTER);
    }

   

    /// <summary>
    /// Works only after initialization and only on iOS or macOS players; other platforms only log.
    /// The Apple call is asynchronous, and its callback scans every product holding a receipt. It
    /// re-applies grants through a chain of guarded branches, so content already present is not
    /// granted twice.
    /// </summary>
    public void RestorePurchases()
    {
        // Unlike BuyProductID, this does not start initialization; the user must call again once
        // the store is ready.
        if (!IsInitialized())
        {
            Debug.Log("RestorePurchases FAIL. Not initialized.");
            return;
        }

        // The platform checks match the player platform only, so a restore started in the Editor
        // just logs the unsupported message.
        if (Application.platform == RuntimePlatform.IPhonePlayer ||
            Application.platform == RuntimePlatform.OSXPlayer)
        {
            Debug.Log("RestorePurchases started ...");

            // Looked up on each call rather than using the m_AppleExtensions field cached in
            // OnInitialized. Both come from the same extension provider.
            var apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions>();
            // The lambda runs later, after the store finishes. A true result means the restore
            // request succeeded; it does not mean any product was owned.
            apple.RestoreTransactions((result) => {

                if (result)
                {

                    // The restored flag and the success popup come before the receipt scan, so
                    // both appear even when no receipt matches any branch.
                    ProfileManager.settingProfile.IsPurchaseRestored.Set(1);
                    ShowPopupSuccess("Restore purchase successfully !");
                    // Walks the whole product list, not just the items the restore returned. Any
                    // product that already had a receipt before the restore is handled too.
                    for (int i = 0; i < m_StoreController.products.all.Length; i++)
                    {
                        if (m_StoreController.products.all[i].hasReceipt)
                        {

                            Debug.Log("Receipt " + m_StoreController.products.all[i].receipt);

                            // Only the first matching branch runs for a product, and every branch
                            // compares a different ID. Most branches also test a purchase flag:
                            // GetBuyComboDW for dark8, GetBuyComboAll for the other level packs,
                            // GetBuyComboSharp for unlock5, and the lock state for the two planes.
                            // A product whose flag shows it was already granted is skipped.
                            if (String.Equals(m_StoreController.products.all[i].definition.id, SKU_DARK8, StringComparison.OrdinalIgnoreCase)
                                && Constants.GetBuyComboDW() == 0)
                            {
                                // Writes the lock value 1 that the purchase paths use for
                                // unlocking, then sets slot 11 to level 8.
                                Constants.SetLockPlane(11, 1);
                                Constants.SetLevelPlane(11, 8);
                                // Needs MenuEventListener.instance to be set. Otherwise the
                                // callback throws here and the remaining products in the loop are
                                // not processed.
                                MenuEventListener.instance.CheckActive();
                            }
                            else if (String.Equals(m_StoreController.products.all[i].definition.id, SKU_PHOENIX8, StringComparison.OrdinalIgnoreCase)
                                && Constants.GetBuyComboAll() == 0)
                            {
                                // Same pattern as dark8: slot 10 unlocked at level 8.
                                Constants.SetLockPlane(10, 1);
                                Constants.SetLevelPlane(10, 8);
                                MenuEventListener.instance.CheckActive();
                            }
                            else if (String.Equals(m_StoreController.products.all[i].definition.id, SKU_SHARPBLADE2, StringComparison.OrdinalIgnoreCase)
                                && Constants.GetBuyComboAll() == 0)
                            {
                                // Slot 2 unlocked at level 2.
                                Constants.SetLockPlane(2, 1);
                                Constants.SetLevelPlane(2, 2);
                                MenuEventListener.instance.CheckActive();
                            }
                            else if (String.Equals(m_StoreController.products.all[i].definition.id, SKU_THUNDER8, StringComparison.OrdinalIgnoreCase)
                                && Constants.GetBuyComboAll() == 0)
                            {
                                // Slot 5 unlocked at level 7.
                                Constants.SetLockPlane(5, 1);
                                Constants.SetLevelPlane(5, 7);
                                MenuEventListener.instance.CheckActive();
                            }
                            else if (String.Equals(m_StoreController.products.all[i].definition.id, SKU_NIGHTMARE4, StringComparison.OrdinalIgnoreCase)
                                && Constants.GetBuyComboAll() == 0)
                            {
                                // Slot 4 unlocked at level 5.
                                Constants.SetLockPlane(4, 1);
                                Constants.SetLevelPlane(4, 5);
                                MenuEventListener.instance.CheckActive();
                            }
                            else if (String.Equals(m_StoreController.products.all[i].definition.id, SKU_DEATH3, StringComparison.OrdinalIgnoreCase) 
                                && Constants.GetBuyComboAll() == 0)
                            {
                                // Slot 9 unlocked at level 3.
                                Constants.SetLockPlane(9, 1);
                                Constants.SetLevelPlane(9, 3);
                                MenuEventListener.instance.CheckActive();
                            }
                            else if (String.Equals(m_StoreController.products.all[i].definition.id, SKU_STARFALL5, StringComparison.OrdinalIgnoreCase)
                                && Constants.GetBuyComboAll() == 0)
                            {
                                // Slot 7 unlocked at level 5.
                                Constants.SetLockPlane(7, 1);
                                Constants.SetLevelPlane(7, 5);
                                MenuEventListener.instance.CheckActive();
                            }
                            else if (String.Equals(m_StoreController.products.all[i].definition.id, SKU_UNLOCKALL, StringComparison.OrdinalIgnoreCase)
                                && Constants.GetBuyComboAll() == 0)
                            {
                                // Unlocks slots 7, 8, 4, 3 and 9, then sets the same five slots to
                                // level 8.
                                Constants.SetLockPlane(7, 1);
                                Constants.SetLockPlane(8, 1);
                                Constants.SetLockPlane(4, 1);
                                Constants.SetLockPlane(3, 1);
                                Constants.SetLockPlane(9, 1);
                                Constants.SetLevelPlane(7, 8);
                                Constants.SetLevelPlane(8, 8);
                                Constants.SetLevelPlane(4, 8);
                                Constants.SetLevelPlane(3, 8);
                                Constants.SetLevelPlane(9, 8);
                                MenuEventListener.instance.CheckActive();
                            }
                            else if (String.Equals(m_StoreController.products.all[i].definition.id, SKU_UNLOCK5, StringComparison.OrdinalIgnoreCase)
                                && Constants.GetBuyComboSharp() == 0)
                            {
                                // Unlocks the same five slots as unlock-all but leaves their
                                // levels unchanged. This branch is guarded by GetBuyComboSharp
                                // instead of GetBuyComboAll.
                                Constants.SetLockPlane(7, 1);
                                Constants.SetLockPlane(8, 1);
                                Constants.SetLockPlane(4, 1);
                                Constants.SetLockPlane(3, 1);
                                Constants.SetLockPlane(9, 1);
                                MenuEventListener.instance.CheckActive();
                            }
                            else if (String.Equals(m_StoreController.products.all[i].definition.id, SKU_REMOVE_ADS, StringComparison.OrdinalIgnoreCase)
                                && DataSocial.instance.GetIsRemoveAds() == 0)
                            {
                                // Mirrors the remove-ads purchase branch. It sets the pref, the
                                // ads flag and the DataSocial flag, then refreshes the UI and
                                // hides the banner. It runs only while DataSocial reports ads not
                                // yet removed, and it needs all three singletons to exist.
                                PlayerPrefs.SetInt("RemoveAds", 1);
                                AdmobController.instance.isAdsPurchased = true;
                                DataSocial.instance.SetIsRemoveAds(1);
                                UIItemControl.instance.CheckRemoveAds();
                                AdmobController.instance.HideBanner();
                            }
                            else if (String.Equals(m_StoreController.products.all[i].definition.id, SKU_PLANE_PHOENIX, StringComparison.OrdinalIgnoreCase)
                                && Constants.GetLockPlane(10) == 0)
                            {
                                // Taken only while slot 10 is still locked, so a repeated restore
                                // does nothing. CheckLockPlane is given the current plane so the
                                // selected plane's view refreshes.
                                Constants.SetLockPlane(10, 1);                              
                                MenuEventListener.instance.CheckLockPlane((int)Constants.currentPlane);
                            }
                            else if (String.Equals(m_StoreController.products.all[i].definition.id, SKU_PLANE_DARKBUSTER, StringComparison.OrdinalIgnoreCase)
                                && Constants.GetLockPlane(11) == 0)
                            {
                                // The same guard on slot 11 as Phoenix has on slot 10.
                                Constants.SetLockPlane(11, 1);
                                MenuEventListener.instance.CheckLockPlane((int)Constants.currentPlane);
                            }
                            else if (String.Equals(m_StoreController.products.all[i].definition.id, SKU_ONE_TIME_PURCHSE, StringComparison.OrdinalIgnoreCase))
                            {
                                // Each counter is read from storage, increased by 5, saved, and
                                // copied into the in-memory counter. For example, a stored rocket
                                // count of 3 becomes 8 in both places.
                                StaticScriptor.AddGold(15000);
                                int r = Constants.GetRocket();
                                r += 5;
                                Constants.SetRocket(r);
                                Constants.totalRocketClick.Value = r;
                                int s = Constants.GetSupport();
                                s += 5;
                                Constants.SetSupport(s);
                                Constants.totalSupportClick.Value = s;
                                int h = Constants.GetShield();
                                h += 5;
                                Constants.SetShield(h);
                                Constants.totalShieldClick.Value = h;
                                // These UI and analytics calls are null-guarded, unlike the plane
                                // branches above, so this branch also works outside the menu
                                // scene.
                                if (MenuEventListener.instance != null)
                                {
                                    MenuEventListener.instance.UpdateText();
                                }
                                if (UIItemControl.instance != null)
                                {
                                    // Closes the one-time offer popup. The purchase branch in
                                    // OnPurchaseAddMoney does not do this.
                                    UIItemControl.instance.popUpOneTimePurchase.SetActive(false);
                                }
                                // Marks the one-time offer as bought through Constants.
                                Constants.SetOneTimePurchase(1);
                                if (SDKManager.instance != null)
                                {
                                    SDKManager.instance.LogPayMent(1, "ONE TIME PURCHASE SUCCESSFUL");
                                }
                            }
                            else if (String.Equals(m_StoreController.products.all[i].definition.id, SKU_INVINIBLE, StringComparison.OrdinalIgnoreCase))
                            {
                                // j runs from 1 to 11, so slots 1 to 11 are unlocked and slot 0 is
                                // left as it is.
                                for (int j = 1; j < 12; j++)
                                {
                                    Constants.SetLockPlane(j, 1);
                                }
                                // The key contains spaces. Any reader of this pref must use the
                                // identical string.
                                PlayerPrefs.SetInt("Check purchase unlock all", 1);
                            }
                        }
                    }

                }
                // Logged after every callback, whether the result was true or false.
                Debug.Log("RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");
            });
        }
        else
        {
            Debug.Log("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
        }
    }



    /// <summary>
    /// Same product as the one-time-purchase restore branch. Its reward is granted in
    /// OnPurchaseAddMoney.
    /// </summary>
    public void BuyPackOneTimePurchase()
    {
        BuyProductID(SKU_ONE_TIME_PURCHSE);
    }



    /// <summary>
    /// Lets callers buy any registered SKU by its string, including the level-offer packs that have
    /// no dedicated wrapper. An ID that was never registered makes WithID return null, and the
    /// request ends with nothing happening.
    /// </summary>
    public void BuyPackage(string sku)
    {
        BuyProductID(sku);
    }


    void CheckVip()
	{
	    if (IsInitialized())
	    {
        }
	}

   
  
  

    /// <summary>
    /// In test mode the reward is applied at once. Otherwise the product is looked up and a
    /// purchase is started only after initialization. When the store is not ready, this starts
    /// initialization and drops the request; the user has to buy again after OnInitialized runs.
    /// </summary>
    void BuyProductID(string productId)
    {


        // Test mode skips the store, payment and initialization, and calls the reward dispatcher
        // directly with the raw ID.
        if (Constants.TestEnable)
        {
            Debug.Log(productId);
            OnPurchaseAddMoney(productId);
            return;
        }
        // Kiem tra viec da dc khoi tao chua
        if (IsInitialized())
        {
            // ... look up the Product reference with the general product identifier and the Purchasing 
            // system's products collection.
            Product product = m_StoreController.products.WithID(productId);

            // Both conditions are required. An unknown ID or a product the store marks unavailable
            // ends the call without a purchase, a callback or any message to the caller.
            if (product != null && product.availableToPurchase)
            {
                Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));
                // ... buy the product. Expect a response either through ProcessPurchase or OnPurchaseFailed
                // asynchronously.
                m_StoreController.InitiatePurchase(product);
            }
            else
            {

            }
        }
        // Otherwise ...
        else
        {
            // ... report the fact Purchasing has not succeeded initializing yet. Consider waiting longer or 
            // retrying initiailization.
            InitializePurchasing();
        }
    }



    /// <summary>
    /// Does nothing once both store references are set. Otherwise it builds a configuration listing
    /// every product and calls UnityPurchasing.Initialize. The outcome arrives later through
    /// OnInitialized or OnInitializeFailed.
    /// </summary>
    void InitializePurchasing()
	{
		// If we have already connected to Purchasing ...
		if (IsInitialized())
		{
			// ... we are done here.
			return;

		}

		// Create a builder, first passing in a suite of Unity provided stores.
		var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
		// Add a product to sell / restore by way of its identifier, associating the general identifier
		// with its store-specific identifiers.

		builder.AddProduct(SKU_REMOVE_ADS, ProductType.NonConsumable);
		// Non-consumables stay owned in the store, so their receipts remain visible to
		// RestorePurchases after a reinstall.
		builder.AddProduct(SKU_ONE_TIME_PURCHSE, ProductType.NonConsumable);
		// Subscription type makes OnInitialized read this receipt through SubscriptionManager.
		builder.AddProduct(SKU_VIP, ProductType.Subscription); //mua roi chu khong subcribe hon quyen loi
		
		// Consumables are finished once ProcessPurchase returns Complete. They can be bought again
		// and are not restored.
		builder.AddProduct(SKU_CRYSTAL1, ProductType.Consumable);
		builder.AddProduct(SKU_CRYSTAL2, ProductType.Consumable);
		builder.AddProduct(SKU_CRYSTAL3, ProductType.Consumable);
		builder.AddProduct(SKU_BOX3, ProductType.Consumable);
		// Non-consumable, matching its lock-state-guarded restore branch.
		builder.AddProduct(SKU_PLANE_PHOENIX, ProductType.NonConsumable);
		builder.AddProduct(SKU_ENERGY1, ProductType.Consumable);
		builder.AddProduct(SKU_ENERGY2, ProductType.Consumable);
		builder.AddProduct(SKU_ENERGY3, ProductType.Consumable);
		// Consumable even though its reward unlocks a plane. The restore loop has no branch for
		// it.
		builder.AddProduct(SKU_PLANE1, ProductType.Consumable);
		builder.AddProduct(SKU_GOLD_CHEAP1, ProductType.Consumable);
		builder.AddProduct(SKU_GOLD_CHEAP2, ProductType.Consumable);
		builder.AddProduct(SKU_GOLD_CHEAP3, ProductType.Consumable);
		builder.AddProduct(SKU_CRYSTAL_CHEAP1, ProductType.Consumable);
		builder.AddProduct(SKU_CRYSTAL_CHEAP2, ProductType.Consumable);
		builder.AddProduct(SKU_CRYSTAL_CHEAP3, ProductType.Consumable);
		builder.AddProduct(SKU_ENERGY_CHEAP, ProductType.Consumable);
		builder.AddProduct(SKU_COMBO1, ProductType.Consumable);
		builder.AddProduct(SKU_COMBO2, ProductType.Consumable);
		builder.AddProduct(SKU_COMBO3, ProductType.Consumable);
		builder.AddProduct(SKU_COMBO4, ProductType.Consumable);
		builder.AddProduct(SKU_COMBO5, ProductType.Consumable);
		builder.AddProduct(SKU_COMBO6, ProductType.Consumable);
		// Non-consumable; the restore branch re-unlocks slot 11.
		builder.AddProduct(SKU_PLANE_DARKBUSTER, ProductType.NonConsumable);
		builder.AddProduct(SKU_GLOD_MINE, ProductType.Consumable);
		// Non-consumable; the restore branch unlocks slots 1 to 11.
		builder.AddProduct(SKU_INVINIBLE, ProductType.NonConsumable);
		builder.AddProduct(SKU_POWER_UP, ProductType.Consumable);
		builder.AddProduct(SKU_TREASURE, ProductType.Consumable);
		builder.AddProduct(SKU_GOLD1, ProductType.Consumable);
		builder.AddProduct(SKU_GOLD2, ProductType.Consumable);
		builder.AddProduct(SKU_GOLD3, ProductType.Consumable);
		builder.AddProduct(SKU_GOLD4, ProductType.Consumable);
		builder.AddProduct(SKU_GOLD5, ProductType.Consumable);
		builder.AddProduct(SKU_GOLD6, ProductType.Consumable);
		builder.AddProduct(SKU_GOLD_X5ITEM, ProductType.Consumable);
		builder.AddProduct(SKU_GEM2, ProductType.Consumable);
		builder.AddProduct(SKU_GEM5, ProductType.Consumable);
		// The plane level packs and the two unlock packs are non-consumable, and each has a
		// restore branch. The gold and gem level packs above are consumable and have none.
		builder.AddProduct(SKU_STARFALL5, ProductType.NonConsumable);
		builder.AddProduct(SKU_DEATH3, ProductType.NonConsumable);
		builder.AddProduct(SKU_NIGHTMARE4, ProductType.NonConsumable);
		builder.AddProduct(SKU_THUNDER8, ProductType.NonConsumable);
		builder.AddProduct(SKU_SHARPBLADE2, ProductType.NonConsumable);
		builder.AddProduct(SKU_PHOENIX8, ProductType.NonConsumable);
		builder.AddProduct(SKU_DARK8, ProductType.NonConsumable);
		// Consumable, so it is not restored.
		builder.AddProduct(SKU_X2GOLD, ProductType.Consumable);
		builder.AddProduct(SKU_UNLOCK5, ProductType.NonConsumable);
		builder.AddProduct(SKU_UNLOCKALL, ProductType.NonConsumable);


		// Passes this component as the listener, which is how the four IStoreListener callbacks
		// reach it.
		UnityPurchasing.Initialize(this, builder);
	}



	/// <summary>
	/// Both references are set together in OnInitialized, so both being non-null means that
	/// callback has run.
	/// </summary>
	private bool IsInitialized()
    {
        // Only say we are initialized if both the Purchasing references are set.
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }



    /// <summary>
    /// Retries at once, with no delay and no attempt limit. A failure that keeps happening starts a
    /// new attempt each time it is reported, and the reason is never logged.
    /// </summary>
    public void OnInitializeFailed(InitializationFailureReason error)
    {

        // Purchasing set-up unsuccessful. We will be unable to make purchases.
        InitializePurchasing();

    }

    /// <summary>
    /// Platform extension handles cached in OnInitialized. The Apple one supplies the
    /// introductory-price JSON used when reading the subscription receipt.
    /// </summary>
    private IAppleExtensions m_AppleExtensions;
    private IGooglePlayStoreExtensions m_GooglePlayStoreExtensions;

    /// <summary>
    /// Runs once the store is ready. It stores the two references that IsInitialized tests, then
    /// sets the VIP flag from the subscription receipt. Next it copies each product's localized
    /// price string into its matching text field.
    /// </summary>
    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        // Purchasing has succeeded initializing. Collect our Purchasing references.


        // Overall Purchasing system, configured with products for this application.

        m_StoreController = controller;
        // Store specific subsystem, for accessing device-specific store features.
        m_StoreExtensionProvider = extensions;

        // GetExtension is called for both stores whatever the platform the game runs on.
        m_AppleExtensions = extensions.GetExtension<IAppleExtensions>();
        m_GooglePlayStoreExtensions = extensions.GetExtension<IGooglePlayStoreExtensions>();

        // The dictionary maps store-specific IDs to intro-price JSON. It may be null, which the
        // lookup below allows for.
        Dictionary<string, string> dict = m_AppleExtensions.GetIntroductoryPriceDictionary();

        // A product reaches SubscriptionManager only when it is available, has a receipt, is a
        // Subscription, and has a receipt shape the check accepts. In every other case it only
        // logs.
        foreach (Product item in controller.products.all)
        {
            // Unavailable products skip the subscription check entirely, so the VIP flag is left
            // unchanged for them.
            if (item.availableToPurchase)
            {
                // the product should have a valid receipt
                if (item.receipt != null)
                {
                    // the product is a subscription product
                    if (item.definition.type == ProductType.Subscription)
                    {

                        // Filters out receipts that SubscriptionManager cannot read, according to
                        // the log message in the else branch. Those products go to that branch
                        // instead.
                        if (checkIfProductIsAvailableForSubscriptionManager(item.receipt))
                        {
                            // Keyed by storeSpecificId, not the general ID. When the dictionary or
                            // the key is missing, null is passed as the intro JSON.
                            string intro_json = (dict == null || !dict.ContainsKey(item.definition.storeSpecificId)) ? null : dict[item.definition.storeSpecificId];
                            SubscriptionManager p = new SubscriptionManager(item, intro_json);
                            SubscriptionInfo info = p.getSubscriptionInfo();
                            // isExpired returns a three-state Result. Only Result.False takes this
                            // branch, so Result.True and Result.Unsupported both go to the else
                            // branch.
                            if (info.isExpired() == Result.False)
                            {
                                // Unlock content for the Subscription product

                                if (info.getProductId() == SKU_VIP)
                                {
                                    // An unexpired VIP subscription writes 0 through SetVip.
                                    Constants.SetVip(0);
                                }

                            }
                            else
                            {
                                // Revoke content for the Subscription product
                                if (info.getProductId() == SKU_VIP)
                                {
                                    // Both dates are read, but only the purchase date is
                                    // persisted.
                                    DateTime time = info.getPurchaseDate();
                                    DateTime expireTime = info.getExpireDate();
                                    // Stores the purchase date as a float under "vipTime",
                                    // converted by DateTimeUtil, before SetVip(1).
                                    PlayerPrefs.SetFloat("vipTime", DateTimeUtil._ConvertDateTimeToFloat(time));
                                    Constants.SetVip(1);

                                }
                            }
                            // Diagnostic logging of every subscription field. It has no effect on
                            // game state.
                            Debug.Log("product id is: " + info.getProductId());
                            Debug.Log("purchase date is: " + info.getPurchaseDate());
                            Debug.Log("subscription next billing date is: " + info.getExpireDate());
                            Debug.Log("is subscribed? " + info.isSubscribed().ToString());
                            Debug.Log("is expired? " + info.isExpired().ToString());
                            Debug.Log("is cancelled? " + info.isCancelled());
                            Debug.Log("product is in free trial peroid? " + info.isFreeTrial());
                            Debug.Log("product is auto renewing? " + info.isAutoRenewing());
                            Debug.Log("subscription remaining valid time until next billing date is: " + info.getRemainingTime());
                            Debug.Log("is this product in introductory price period? " + info.isIntroductoryPricePeriod());
                            Debug.Log("the product introductory localized price is: " + info.getIntroductoryPrice());
                            Debug.Log("the product introductory price period is: " + info.getIntroductoryPricePeriod());
                            Debug.Log("the number of product introductory price period cycles is: " + info.getIntroductoryPricePeriodCycles());
                        }
                        else
                        {
                            // A VIP receipt that SubscriptionManager cannot read gets the same
                            // SetVip(0) as an unexpired subscription.
                            if (item.definition.id == SKU_VIP)
                            {
                                Constants.SetVip(0);
                            }

                            Debug.Log("This product is not available for SubscriptionManager class, only products that are purchase by 1.19+ SDK can use this class.");
                        }

                    }
                    else
                    {
                        Debug.Log("the product is not a subscription product");
                    }
                }
                else
                {
                    Debug.Log("the product should have a valid receipt");
                }
            }
        }

        // A second pass over all products, available or not. Each product whose ID has a case
        // writes its metadata's localizedPriceString into one text field; any product without a
        // case leaves all fields unchanged.
        for (int i = 0; i < m_StoreController.products.all.Length; i++)
        {
            // A switch matches IDs exactly and is case-sensitive, unlike the OrdinalIgnoreCase
            // comparisons in the purchase and restore paths.
            switch (m_StoreController.products.all[i].definition.id)
            {
                case SKU_CRYSTAL1:
                    textCrystal1 = m_StoreController.products.all[i].metadata.localizedPriceString;
                    break;
                case SKU_CRYSTAL2:
                    textCrystal2 = m_StoreController.products.all[i].metadata.localizedPriceString;
                    break;
                case SKU_CRYSTAL3:
                    textCrystal3 = m_StoreController.products.all[i].metadata.localizedPriceString;
                    break;
                case SKU_ENERGY1:
                    textEnergy1 = m_StoreController.products.all[i].metadata.localizedPriceString;
                    break;
                case SKU_ENERGY2:
                    textEnergy2 = m_StoreController.products.all[i].metadata.localizedPriceString;
                    break;
                case SKU_ENERGY3:
                    textEnergy3 = m_StoreController.products.all[i].metadata.localizedPriceString;
                    break;
                case SKU_REMOVE_ADS:
                    textRemoveAds = m_StoreController.products.all[i].metadata.localizedPriceString;
                    break;
                case SKU_GOLD_CHEAP1:
                    textGoldCheap1 = m_StoreController.products.all[i].metadata.localizedPriceString;
                    break;
                case SKU_GOLD_CHEAP2:
                    textGoldCheap2 = m_StoreController.products.all[i].metadata.localizedPriceString;
                    break;
                case SKU_GOLD_CHEAP3:
                    textGoldCheap3 = m_StoreController.products.all[i].metadata.localizedPriceString;
                    break;
                case SKU_VIP:
                    textVip = m_StoreController.products.all[i].metadata.localizedPriceString;
                    break;
                case SKU_ENERGY_CHEAP:
                    textEnergyCheap = m_StoreController.products.all[i].metadata.localizedPriceString;
                    break;
                case SKU_CRYSTAL_CHEAP1:
                    textCrystalCheap1 = m_StoreController.products.all[i].metadata.localizedPriceString;
                    break;
                case SKU_CRYSTAL_CHEAP2:
                    textCrystalCheap2 = m_StoreController.products.all[i].metadata.localizedPriceString;
                    break;
                case SKU_CRYSTAL_CHEAP3:
                    textCrystalCheap3 = m_StoreController.products.all[i].metadata.localizedPriceString;
                    break;
                case SKU_COMBO1:
                    textCombo1 = m_StoreController.products.all[i].metadata.localizedPriceString;
                    break;
                case SKU_COMBO2:
                    textCombo2 = m_StoreController.products.all[i].metadata.localizedPriceString;
                    break;
                case SKU_COMBO3:
                    textCombo3 = m_StoreController.products.all[i].metadata.localizedPriceString;
                    break;
                case SKU_COMBO4:
                    textCombo4 = m_StoreController.products.all[i].metadata.localizedPriceString;
                    break;
                case SKU_COMBO5:
                    textCombo5 = m_StoreController.products.all[i].metadata.localizedPriceString;
                    break;
                case SKU_COMBO6:
                    textCombo6 = m_StoreController.products.all[i].metadata.localizedPriceString;
                    break;
                // SKU_PLANE1's price feeds textThunder.
                case SKU_PLANE1:
                    textThunder = m_StoreController.products.all[i].metadata.localizedPriceString;
                    break;
                case SKU_PLANE_PHOENIX:
                    textPhoenixPlane = m_StoreController.products.all[i].metadata.localizedPriceString;
                    break;
                case SKU_PLANE_DARKBUSTER:
                    textDarkBusterPlane = m_StoreController.products.all[i].metadata.localizedPriceString;
                    break;
                case SKU_ONE_TIME_PURCHSE:
                    txtOneTimePurchase = m_StoreController.products.all[i].metadata.localizedPriceString;
                    break;
                case SKU_GLOD_MINE:
                    txtPriceGoldMine = m_StoreController.products.all[i].metadata.localizedPriceString;
                    break;
                case SKU_INVINIBLE:
                    txtPriceInvinible = m_StoreController.products.all[i].metadata.localizedPriceString;
                    break;
                case SKU_POWER_UP:
                    txtPricePowerUp = m_StoreController.products.all[i].metadata.localizedPriceString;
                    break;
                case SKU_TREASURE:
                    txtPriceTreasure = m_StoreController.products.all[i].metadata.localizedPriceString;
                    break;

                case SKU_X2GOLD:
                    txtPack_x2Gold = m_StoreController.products.all[i].metadata.localizedPriceString;
                    break;
                case SKU_UNLOCK5:
                    txtPack_Unlock5 = m_StoreController.products.all[i].metadata.localizedPriceString;
                    break;
                case SKU_UNLOCKALL:
                    txtPack_UnlockAll8 = m_StoreController.products.all[i].metadata.localizedPriceString;
                    break;

                case SKU_GOLD1:
                    txtPack_Gold1 = m_StoreController.products.all[i].metadata.localizedPriceString;
                    break;
                case SKU_GOLD2:
                    txtPack_Gold2 = m_StoreController.products.all[i].metadata.localizedPriceString;
                    break;
                case SKU_GOLD3:
                    txtPack_Gold2 = m_StoreController.products.all[i].metadata.localizedPriceString;
                    break;
                case SKU_GOLD4:
                    txtPack_Gold5 = m_StoreController.products.all[i].metadata.localizedPriceString;
                    break;
                case SKU_GOLD5:
                    txtPack_Gold5 = m_StoreController.products.all[i].metadata.localizedPriceString;
                    break;
                // SKU_GOLD6 feeds the field named txtPack_Gold10.
                case SKU_GOLD6:
                    txtPack_Gold10 = m_StoreController.products.all[i].metadata.localizedPriceString;
                    break;
                case SKU_GOLD_X5ITEM:
                    txtPack_Gold_x5Item = m_StoreController.products.all[i].metadata.localizedPriceString;
                    break;
                case SKU_GEM2:
                    txtPack_Gem2 = m_StoreController.products.all[i].metadata.localizedPriceString;
                    break;
                case SKU_GEM5:
                    txtPack_Gem5 = m_StoreController.products.all[i].metadata.localizedPriceString;
                    break;
                case SKU_STARFALL5:
                    txtPack_Starfall5 = m_StoreController.products.all[i].metadata.localizedPriceString;
                    break;
                case SKU_DEATH3:
                    txtPack_DeathWing3 = m_StoreController.products.all[i].metadata.localizedPriceString;
                    break;
                case SKU_NIGHTMARE4:
                    txtPack_Nightmare4 = m_StoreController.products.all[i].metadata.localizedPriceString;
                    break;
                case SKU_THUNDER8:
                    txtPack_Thunder8 = m_StoreController.products.all[i].metadata.localizedPriceString;
                    break;
                case SKU_SHARPBLADE2:
                    txtPack_SharpBlade2 = m_StoreController.products.all[i].metadata.localizedPriceString;
                    break;
                case SKU_PHOENIX8:
                    txtPack_Phoenix8 = m_StoreController.products.all[i].metadata.localizedPriceString;
                    break;
                case SKU_DARK8:
                    txtPack_Dark8 = m_StoreController.products.all[i].metadata.localizedPriceString;
                    break;
                case SKU_BOX3:
                    txtPriceBox3 = m_StoreController.products.all[i].metadata.localizedPriceString;
                    break;


            }
        }
        CheckVip();
    } // OnInitialized


    /// <summary>
    /// Decodes the receipt JSON and needs both its "Store" and "Payload" keys. Google Play receipts
    /// are accepted only when the nested "json" holds a developerPayload with both trial keys.
    /// Apple App Store, Amazon and Mac App Store receipts are accepted as they are; any other store
    /// returns false.
    /// </summary>
    private bool checkIfProductIsAvailableForSubscriptionManager(string receipt)
    {
        // The receipt is a JSON wrapper. Its Payload is a store-specific string that gets decoded
        // again for Google Play.
        Dictionary<string, object> receipt_wrapper = (Dictionary<string, object>)MiniJson.JsonDecode(receipt);
        if (!receipt_wrapper.ContainsKey("Store") || !receipt_wrapper.ContainsKey("Payload"))
        {
            Debug.Log("The product receipt does not contain enough information");
            return false;
        }
        // Both values are cast straight to string. A non-string value would throw here instead of
        // returning false.
        string store = (string)receipt_wrapper["Store"];
        string payload = (string)receipt_wrapper["Payload"];

        // A null payload returns false for every store.
        if (payload != null)
        {
            switch (store)
            {
                // Google Play nests three JSON layers: Payload, then "json", then
                // developerPayload. Each layer is decoded from the string held by the layer above
                // it.
                case GooglePlay.Name:
                    {
                        Dictionary<string, object> payload_wrapper = (Dictionary<string, object>)MiniJson.JsonDecode(payload);
                        if (!payload_wrapper.ContainsKey("json"))
                        {
                            Debug.Log("The product receipt does not contain enough information, the 'json' field is missing");
                            return false;
                        }
                        // A null decode result is treated the same as a missing key.
                        Dictionary<string, object> original_json_payload_wrapper = (Dictionary<string, object>)MiniJson.JsonDecode((string)payload_wrapper["json"]);
                        if (original_json_payload_wrapper == null || !original_json_payload_wrapper.ContainsKey("developerPayload"))
                        {
                            Debug.Log("The product receipt does not contain enough information, the 'developerPayload' field is missing");
                            return false;
                        }
                        string developPayload = (string)original_json_payload_wrapper["developerPayload"];
                        Dictionary<string, object> developPayload_json = (Dictionary<string, object>)MiniJson.JsonDecode(developPayload);
                        // Both trial keys must be present. A purchase made without them cannot be
                        // read by SubscriptionManager.
                        if (developPayload_json == null || !developPayload_json.ContainsKey("is_free_trial") || !developPayload_json.ContainsKey("has_introductory_price_trial"))
                        {
                            Debug.Log("The product receipt does not contain enough information, the product is not purchased using 1.19 or later");
                            return false;
                        }
                        return true;
                    }
                // These three stores share one branch that accepts the receipt without inspecting
                // the payload.
                case AppleAppStore.Name:
                case AmazonApps.Name:
                case MacAppStore.Name:
                    {
                        return true;
                    }
                // An unknown store name returns false, so the VIP receipt goes to the
                // not-available branch.
                default:
                    {
                        return false;
                    }
            }
        }
        return false;
    }

    /// <summary>
    /// Only logs the store-specific ID and the failure reason. No reward is granted, and no popup
    /// is shown to the user.
    /// </summary>
    public void OnPurchaseFailed(Product i, PurchaseFailureReason p)
    {
        Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", i.definition.storeSpecificId, p));
    }

    /// <summary>
    /// The central reward dispatcher, reached from ProcessPurchase and from test mode. It compares
    /// the ID case-insensitively against each SKU in turn and runs the first matching branch. The
    /// whole body sits in one try/catch: a missing singleton stops its branch at that call, logs
    /// the exception, and ProcessPurchase still reports the purchase Complete.
    /// </summary>
    public void OnPurchaseAddMoney(string strProduct)
    {
        try
        {


            // Sets every remove-ads flag that is reachable: the ads flag, the pref, DataSocial and
            // StaticScriptor. It then refreshes the UI and hides the banner. Each singleton is
            // checked for null, so this branch works outside the menu scene.
            if (string.Equals(strProduct, SKU_REMOVE_ADS, StringComparison.OrdinalIgnoreCase))
            {
                if (AdmobController.instance != null)
                {
                    AdmobController.instance.isAdsPurchased = true;
                }
                PlayerPrefs.SetInt("RemoveAds", 1);

                if (DataSocial.instance != null)
                {
                    DataSocial.instance.SetIsRemoveAds(1);
                }
                
                // Not null-guarded, but it is a static call and needs no instance.
                StaticScriptor.RemoveAds();

                // The success popup is shown only when UIItemControl exists, even though
                // ShowPopupSuccess uses UIListItem.
                if (UIItemControl.instance != null)
                {
                    UIItemControl.instance.CheckRemoveAds();
                    ShowPopupSuccess("Remove ads successful !");
                }

                // Unity's bool conversion on an Object is also false for a destroyed instance, not
                // only for null.
                if (AdmobController.instance)
                { 
                    AdmobController.instance.HideBanner();
                }

            }
            else if (String.Equals(strProduct, SKU_CRYSTAL1, StringComparison.OrdinalIgnoreCase))
            {
                // The crystal and energy branches do not check their singletons. If SDKManager is
                // missing, the exception comes before AddCrytal and no crystals are added. If only
                // MenuEventListener is missing, the crystals are added but no popup appears.
                SDKManager.instance.LogScreenGoogleAnalytics("Buy 20 Crystals pack");

                // Adds exactly 20 crystals through StaticScriptor.
                StaticScriptor.AddCrytal(20);
                MenuEventListener.instance.UpdateText();
                UIListItem.instance.popupSuccess.SetActive(true);
                ShowPopupSuccess("20 Crystals successfully received !");

            }
            else if (String.Equals(strProduct, SKU_CRYSTAL2, StringComparison.OrdinalIgnoreCase))
            {
                SDKManager.instance.LogScreenGoogleAnalytics("Buy 90 Crystals pack");
                StaticScriptor.AddCrytal(90);
                MenuEventListener.instance.UpdateText();
                UIListItem.instance.popupSuccess.SetActive(true);
                ShowPopupSuccess("90 Crystals successfully received !");

            }
            else if (String.Equals(strProduct, SKU_CRYSTAL3, StringComparison.OrdinalIgnoreCase))
            {
                SDKManager.instance.LogScreenGoogleAnalytics("Buy 200 Crystals pack");
                // Adds 210 crystals, which matches the popup text.
                StaticScriptor.AddCrytal(210);
                MenuEventListener.instance.UpdateText();
                UIListItem.instance.popupSuccess.SetActive(true);
                ShowPopupSuccess("210 Crystals successfully received !");

            }
            else if (String.Equals(strProduct, SKU_ENERGY1, StringComparison.OrdinalIgnoreCase))
            {
                SDKManager.instance.LogScreenGoogleAnalytics("Buy 15 Energies pack");
                // The energy is added first and then saved. Without SaveEnergy the increase would
                // exist only in memory.
                Constants.AddEnergy(15);
                Constants.SaveEnergy();
                MenuEventListener.instance.UpdateText();
                UIListItem.instance.popupSuccess.SetActive(true);
                ShowPopupSuccess("15 Energies successfully received !");
            }
            else if (String.Equals(strProduct, SKU_ENERGY2, StringComparison.OrdinalIgnoreCase))
            {
                SDKManager.instance.LogScreenGoogleAnalytics("Buy 40 Energies pack");
                Constants.AddEnergy(40);
                Constants.SaveEnergy();
                MenuEventListener.instance.UpdateText();
                UIListItem.instance.popupSuccess.SetActive(true);
                ShowPopupSuccess("40 Energies successfully received !");
            }
            else if (String.Equals(strProduct, SKU_ENERGY3, StringComparison.OrdinalIgnoreCase))
            {
                SDKManager.instance.LogScreenGoogleAnalytics("Buy 100 Energies pack");
                Constants.AddEnergy(100);
                Constants.SaveEnergy();
                MenuEventListener.instance.UpdateText();
                UIListItem.instance.popupSuccess.SetActive(true);
                ShowPopupSuccess("100 Energies successfully received !");
            }
            else if (String.Equals(strProduct, SKU_PLANE1, StringComparison.OrdinalIgnoreCase))
            {
                // A fully null-guarded branch that unlocks plane slot 5 and shows the menu's lock
                // notice.
                if (SDKManager.instance != null)
                {
                    SDKManager.instance.LogScreenGoogleAnalytics("Buy ThunderStorm pack");
                }
                Constants.SetLockPlane(5, 1);
                if (MenuEventListener.instance != null)
				{
					MenuEventListener.instance.popupNotiLock.SetActive(true);
					MenuEventListener.instance.txtNotiLock.text = "Unlock successful !";
					MenuEventListener.instance.txtNotiLock.color = new Color(247f, 255f, 0f, 1f);
                    // Refreshes the menu's active state after the unlock.
                    MenuEventListener.instance.CheckActive();
                }
            }

            else if (string.Equals(strProduct, SKU_GOLD_CHEAP1, StringComparison.OrdinalIgnoreCase))
            {
                // The cheap gold and crystal branches add fixed amounts and refresh the text, with
                // no null checks.
                SDKManager.instance.LogScreenGoogleAnalytics("Buy 9000 gold cheap pack");
                StaticScriptor.AddGold(9000);
                MenuEventListener.instance.UpdateText();
                ShowPopupSuccess("9000 gold successfully received !");
            }
            else if (String.Equals(strProduct, SKU_GOLD_CHEAP2, StringComparison.OrdinalIgnoreCase))
            {
                SDKManager.instance.LogScreenGoogleAnalytics("Buy 20000 gold cheap pack");
                StaticScriptor.AddGold(20000);
                MenuEventListener.instance.UpdateText();
                ShowPopupSuccess("20000 gold successfully received !");
            }
            else if (String.Equals(strProduct, SKU_GOLD_CHEAP3, StringComparison.OrdinalIgnoreCase))
            {
                SDKManager.instance.LogScreenGoogleAnalytics("Buy 100000 gold cheap pack");
                StaticScriptor.AddGold(100000);
                MenuEventListener.instance.UpdateText();
                ShowPopupSuccess("100000 gold successfully received !");
            }
            else if (String.Equals(strProduct, SKU_CRYSTAL_CHEAP1, StringComparison.OrdinalIgnoreCase))
            {
                SDKManager.instance.LogScreenGoogleAnalytics("Buy 35 crystals cheap pack");
                StaticScriptor.AddCrytal(35);
                MenuEventListener.instance.UpdateText();
                ShowPopupSuccess("35 crystals successfully received !");
            }
            else if (String.Equals(strProduct, SKU_CRYSTAL_CHEAP2, StringComparison.OrdinalIgnoreCase))
            {
                SDKManager.instance.LogScreenGoogleAnalytics("Buy 120 crystals cheap pack");
                StaticScriptor.AddCrytal(120);
                MenuEventListener.instance.UpdateText();
                ShowPopupSuccess("120 crystals successfully received !");
            }
            else if (String.Equals(strProduct, SKU_CRYSTAL_CHEAP3, StringComparison.OrdinalIgnoreCase))
            {
                SDKManager.instance.LogScreenGoogleAnalytics("Buy 300  crystals cheap pack");
                StaticScriptor.AddCrytal(300);
                MenuEventListener.instance.UpdateText();
                ShowPopupSuccess("300 crystals successfully received !");
            }
            else if (String.Equals(strProduct, SKU_ENERGY_CHEAP, StringComparison.OrdinalIgnoreCase))
            {
                // Sets energy to exactly 100 instead of adding: 37 becomes 100, and a value above
                // 100 drops to 100.
                SDKManager.instance.LogScreenGoogleAnalytics("Buy full 100 Energies pack");
                Constants.energyToPlay.Value = 100;
                Constants.SaveEnergy();
                MenuEventListener.instance.UpdateText();
                ShowPopupSuccess("Fill max your energy successfully !");
            }
            else if (String.Equals(strProduct, SKU_COMBO1, StringComparison.OrdinalIgnoreCase))
            {
                SDKManager.instance.LogScreenGoogleAnalytics("Buy Combo 1 pack");
                // Updates the in-memory counter first and saves the cast value afterwards. For
                // example, 4 rockets becomes 24, and 24 is persisted. The one-time purchase works
                // the other way round and starts from the stored value.
                Constants.totalRocketClick.Value += 20;
                Constants.SetRocket((int)Constants.totalRocketClick);
                Constants.totalShieldClick.Value += 20;
                Constants.SetShield((int)Constants.totalShieldClick);
                Constants.totalSupportClick.Value += 20;
                Constants.SetSupport((int)Constants.totalSupportClick);
                // Refreshes the item buttons, which depend on the new counts.
                UIListItem.instance.CheckEnableButton();
                ShowPopupSuccess("Starter pack successfully received !");
            }
            else if (String.Equals(strProduct, SKU_COMBO2, StringComparison.OrdinalIgnoreCase))
            {
                SDKManager.instance.LogScreenGoogleAnalytics("Buy Combo 2 pack");
                // Grants 15000 gold and 150 crystals together.
                StaticScriptor.AddGold(15000);
                StaticScriptor.AddCrytal(150);
                MenuEventListener.instance.UpdateText();
                ShowPopupSuccess("Treasure pack successfully received !");
            }
            else if (String.Equals(strProduct, SKU_COMBO3, StringComparison.OrdinalIgnoreCase))
            {

            }
            else if (String.Equals(strProduct, SKU_COMBO4, StringComparison.OrdinalIgnoreCase))
            {
                SDKManager.instance.LogScreenGoogleAnalytics("Buy Combo 4 pack");
                // Grants 5000 gold and 50 crystals.
                StaticScriptor.AddGold(5000);
                StaticScriptor.AddCrytal(50);
                MenuEventListener.instance.UpdateText();
                ShowPopupSuccess("Lucky box successfully received !");
            }
            else if (String.Equals(strProduct, SKU_COMBO5, StringComparison.OrdinalIgnoreCase))
            {

            }
            else if (String.Equals(strProduct, SKU_COMBO6, StringComparison.OrdinalIgnoreCase))
            {

            }
            else if (String.Equals(strProduct, SKU_VIP, StringComparison.OrdinalIgnoreCase))
            {
				// The subscription's daily rewards are handled by VipController.BuyVip; this
				// branch only starts them and refreshes the UI.
				if (SDKManager.instance != null)
				{
					SDKManager.instance.LogScreenGoogleAnalytics ("Buy Vip Galaxy");
				}
                if (VipController.instance != null)
                {
                    VipController.instance.BuyVip();
                }
                if (UIItemControl.instance != null)
                {
                    UIItemControl.instance.CheckBuyVip();
                    // The popup is shown only when UIItemControl exists.
                    ShowPopupSuccess("Receive 100 crystals each day for 7 days!");
                }
            }
			else if (String.Equals(strProduct, SKU_PLANE_PHOENIX, StringComparison.OrdinalIgnoreCase))
			{
				if (SDKManager.instance != null)
				{
					SDKManager.instance.LogScreenGoogleAnalytics ("Buy Phoenix Plane");
				}

				// Unlocks slot 10 before the UI refresh, so CheckLockPlane reads the new lock
				// state.
				Constants.SetLockPlane(10, 1);
                if (MenuEventListener.instance != null)
                {
                    // Passes the currently selected plane so its locked or unlocked view is
                    // redrawn.
                    MenuEventListener.instance.CheckLockPlane((int)Constants.currentPlane);
                    // popup box
                    DialogSocial.instance.ShowDialog("UNLOCK SPACESHIP SUCCESSFUL !");
                }

                // The first true condition wins. For example, process(7)=1 and process(8)=0 saves
                // achievement 9; process(7)=0 saves 8 whatever the later values. When 8 and 9 are
                // both already 1, nothing is saved.
                if (Constants.GetAchievementProcess(7) == 0)
                {               
                    Constants.SaveAchievement1(8);
                }
                else if (Constants.GetAchievementProcess(7) == 1 && Constants.GetAchievementProcess(8) == 0)
                {
                    Constants.SaveAchievement1(9);
                }
                else if (Constants.GetAchievementProcess(8) == 1 && Constants.GetAchievementProcess(9) == 0)
                {
                    Constants.SaveAchievement1(10);
                }


            }
			else if (String.Equals(strProduct, SKU_PLANE_DARKBUSTER, StringComparison.OrdinalIgnoreCase))
			{
				if (SDKManager.instance != null)
				{
					SDKManager.instance.LogScreenGoogleAnalytics ("Buy Dark Buster Plane");
				}

				// Same steps as Phoenix, but for slot 11, with the same achievement chain.
				Constants.SetLockPlane(11, 1);
                if (MenuEventListener.instance != null)
                {
					MenuEventListener.instance.CheckLockPlane ((int)Constants.currentPlane);
                    // popup box
                    DialogSocial.instance.ShowDialog("UNLOCK SPACESHIP SUCCESSFUL !");
                }

                // The same progression check as in the Phoenix branch, so buying either plane
                // advances the same achievements.
                if (Constants.GetAchievementProcess(7) == 0)
                {
                    Constants.SaveAchievement1(8);
                }
                else if (Constants.GetAchievementProcess(7) == 1 && Constants.GetAchievementProcess(8) == 0)
                {
                    Constants.SaveAchievement1(9);
                }
                else if (Constants.GetAchievementProcess(8) == 1 && Constants.GetAchievementProcess(9) == 0)
                {
                    Constants.SaveAchievement1(10);
                }





			}
			else if (String.Equals(strProduct, SKU_ONE_TIME_PURCHSE, StringComparison.OrdinalIgnoreCase))
			{
				// Same grant as the restore branch: 15000 gold and 5 each of rocket, support and
				// shield, read from storage and saved back. This branch does not close the
				// one-time offer popup.
				StaticScriptor.AddGold(15000);
                int r = Constants.GetRocket();
                r += 5;
                Constants.SetRocket(r);
                Constants.totalRocketClick.Value = r;
                int s = Constants.GetSupport();
                s += 5;
                Constants.SetSupport(s);
                Constants.totalSupportClick.Value = s;
                int h = Constants.GetShield();
                h += 5;
                Constants.SetShield(h);
                Constants.totalShieldClick.Value = h;
                if (MenuEventListener.instance != null)
                {
                    MenuEventListener.instance.UpdateText();
                }
                // Marks the offer as bought only after the items are saved.
                Constants.SetOneTimePurchase(1);
                if (SDKManager.instance != null)
                {
                    SDKManager.instance.LogPayMent(1, "ONE TIME PURCHASE SUCCESSFUL");
                }
			}
            else if (String.Equals(strProduct, SKU_TREASURE, StringComparison.OrdinalIgnoreCase))
            {
                // The daily-offer packs are granted entirely by DailyBonusOffer. If it is missing,
                // only the payment is logged and nothing is granted here.
                if (DailyBonusOffer.instance != null)
                {
                    DailyBonusOffer.instance.BuySuccessDailyOffer();
                }
                if (SDKManager.instance != null)
                {
                    SDKManager.instance.LogPayMent(1, "TREASURE PURCHASE SUCCESSFUL");
                }
            }
            else if (String.Equals(strProduct, SKU_POWER_UP, StringComparison.OrdinalIgnoreCase))
            {
                if (DailyBonusOffer.instance != null)
                {
                    DailyBonusOffer.instance.BuySuccessDailyOffer();
                }
                if (SDKManager.instance != null)
                {
                    SDKManager.instance.LogPayMent(1, "POWER UP PURCHASE SUCCESSFUL");
                }
            }
            else if (String.Equals(strProduct, SKU_INVINIBLE, StringComparison.OrdinalIgnoreCase))
            {
                // Delegates to DailyBonusOffer when it exists. Otherwise it unlocks slots 1 to 11
                // and sets the same pref as the restore branch.
                if (DailyBonusOffer.instance != null)
                {
                    DailyBonusOffer.instance.BuySuccessDailyOffer();
                }
                else
                {
                    for (int j = 1; j < 12; j++)
                    {
                        Constants.SetLockPlane(j, 1);
                    }
                    PlayerPrefs.SetInt("Check purchase unlock all", 1);
                }

                if (SDKManager.instance != null)
                {
                    SDKManager.instance.LogPayMent(1, "INVINIBLE PURCHASE SUCCESSFUL");
                }

            }
            else if (String.Equals(strProduct, SKU_GLOD_MINE, StringComparison.OrdinalIgnoreCase))
            {
                // Handled the same way as the treasure and power-up packs.
                if (DailyBonusOffer.instance != null)
                {
                    DailyBonusOffer.instance.BuySuccessDailyOffer();        
                }
                if (SDKManager.instance != null)
                {
                    SDKManager.instance.LogPayMent(1, "GLOD MINE PURCHASE SUCCESSFUL");
                }

            }
            else if (String.Equals(strProduct, SKU_GOLD1, StringComparison.OrdinalIgnoreCase))
            {
                // Every level-offer SKU makes the same call and does not pass the SKU. What is
                // granted is decided by PopupOfferController's own state. If the controller is
                // missing, nothing is granted.
                if (PopupOfferController.instance != null)
                {
                    PopupOfferController.instance.BuySuccessLevelOffer();
                }
            }
            else if (String.Equals(strProduct, SKU_GOLD2, StringComparison.OrdinalIgnoreCase))
            {
                if (PopupOfferController.instance != null)
                {
                    PopupOfferController.instance.BuySuccessLevelOffer();
                }
            }
            else if (String.Equals(strProduct, SKU_GOLD3, StringComparison.OrdinalIgnoreCase))
            {
                if (PopupOfferController.instance != null)
                {
                    PopupOfferController.instance.BuySuccessLevelOffer();
                }
            }
            else if (String.Equals(strProduct, SKU_GOLD4, StringComparison.OrdinalIgnoreCase))
            {
                if (PopupOfferController.instance != null)
                {
                    PopupOfferController.instance.BuySuccessLevelOffer();
                }
            }
            else if (String.Equals(strProduct, SKU_GOLD5, StringComparison.OrdinalIgnoreCase))
            {
                if (PopupOfferController.instance != null)
                {
                    PopupOfferController.instance.BuySuccessLevelOffer();
                }
            }
            else if (String.Equals(strProduct, SKU_GOLD6, StringComparison.OrdinalIgnoreCase))
            {
                if (PopupOfferController.instance != null)
                {
                    PopupOfferController.instance.BuySuccessLevelOffer();
                }
            }
            else if (String.Equals(strProduct, SKU_GOLD_X5ITEM, StringComparison.OrdinalIgnoreCase))
            {
                if (PopupOfferController.instance != null)
                {
                    PopupOfferController.instance.BuySuccessLevelOffer();
                }
            }
            else if (String.Equals(strProduct, SKU_GEM2, StringComparison.OrdinalIgnoreCase))
            {
                if (PopupOfferController.instance != null)
                {
                    PopupOfferController.instance.BuySuccessLevelOffer();
                }
            }
            else if (String.Equals(strProduct, SKU_GEM5, StringComparison.OrdinalIgnoreCase))
            {
                if (PopupOfferController.instance != null)
                {
                    PopupOfferController.instance.BuySuccessLevelOffer();
                }
            }
            else if (String.Equals(strProduct, SKU_STARFALL5, StringComparison.OrdinalIgnoreCase))
            {
                if (PopupOfferController.instance != null)
                {
                    PopupOfferController.instance.BuySuccessLevelOffer();
                }
            }
            else if (String.Equals(strProduct, SKU_DEATH3, StringComparison.OrdinalIgnoreCase))
            {
                if (PopupOfferController.instance != null)
                {
                    PopupOfferController.instance.BuySuccessLevelOffer();
                }
            }
            else if (String.Equals(strProduct, SKU_NIGHTMARE4, StringComparison.OrdinalIgnoreCase))
            {
                if (PopupOfferController.instance != null)
                {
                    PopupOfferController.instance.BuySuccessLevelOffer();
                }
            }
            else if (String.Equals(strProduct, SKU_THUNDER8, StringComparison.OrdinalIgnoreCase))
            {
                if (PopupOfferController.instance != null)
                {
                    PopupOfferController.instance.BuySuccessLevelOffer();
                }
            }
            else if (String.Equals(strProduct, SKU_SHARPBLADE2, StringComparison.OrdinalIgnoreCase))
            {
                if (PopupOfferController.instance != null)
                {
                    PopupOfferController.instance.BuySuccessLevelOffer();
                }
            }
            else if (String.Equals(strProduct, SKU_PHOENIX8, StringComparison.OrdinalIgnoreCase))
            {
                if (PopupOfferController.instance != null)
                {
                    PopupOfferController.instance.BuySuccessLevelOffer();
                }
            }
            else if (String.Equals(strProduct, SKU_DARK8, StringComparison.OrdinalIgnoreCase))
            {
                if (PopupOfferController.instance != null)
                {
                    PopupOfferController.instance.BuySuccessLevelOffer();
                }
            }
            else if (String.Equals(strProduct, SKU_X2GOLD, StringComparison.OrdinalIgnoreCase))
            {
                if (PopupOfferController.instance != null)
                {
                    PopupOfferController.instance.BuySuccessLevelOffer();
                }
            }
            else if (String.Equals(strProduct, SKU_UNLOCK5, StringComparison.OrdinalIgnoreCase))
            {
                if (PopupOfferController.instance != null)
                {
                    PopupOfferController.instance.BuySuccessLevelOffer();
                }
            }
            else if (String.Equals(strProduct, SKU_UNLOCKALL, StringComparison.OrdinalIgnoreCase))
            {
                if (PopupOfferController.instance != null)
                {
                    PopupOfferController.instance.BuySuccessLevelOffer();
                }
            }
            else if (String.Equals(strProduct, SKU_BOX3, StringComparison.OrdinalIgnoreCase))
            {
                // Only opens BoxController's reward panels; no reward is applied here.
                // BoxController.instance must exist, or the exception handler logs it.
                BoxController.instance.panelReward.SetActive(true);
                BoxController.instance.panelRewardList.SetActive(true);
            }
            else
            {
                // An ID that matches no branch, in test mode or from the store, is only logged.
                Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", strProduct));
            }

        } catch (Exception e) {
            // Catches everything thrown by the branches. Steps already done before the throw stay
            // applied.
            Debug.Log("Bug in inapppurchase " + e);
        }
    }

    /// <summary>
    /// Grants the reward synchronously and returns Complete every time. The store then finishes the
    /// transaction, so a consumable can be bought again. Nothing is held back for a later launch,
    /// even when OnPurchaseAddMoney caught an exception.
    /// </summary>
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        // A consumable product has been purchased by this user.
	        bool validPurchase = true; // Presume valid for platforms with no R.V.
	        if (validPurchase)
	        {
            // Mua cai gi
            OnPurchaseAddMoney(args.purchasedProduct.definition.id);
        }
        // Return a flag indicating whether this product has completely been received, or if the application needs 
        // to be reminded of this purchase at next app launch. Use PurchaseProcessingResult.Pending when still 
        // saving purchased products to the cloud, and when that save is delayed. 
        return PurchaseProcessingResult.Complete;
    }

    /// <summary>
    /// Needs UIListItem.instance. Every caller reaching it from OnPurchaseAddMoney is inside the
    /// try/catch, but RestorePurchases' callback calls it outside any handler.
    /// </summary>
    private void ShowPopupSuccess(string content)
    {
        UIListItem.instance.popupSuccess.SetActive(true);
        UIListItem.instance.txtSuccessContent.text = content;
    }
}
