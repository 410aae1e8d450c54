/*
 * Drives the shop screen, where four tabs (item, gold, crystal, combo) each open a list panel by
 * playing move animations on the tab button and its list. Closing a tab plays idle animations
 * instead. The shared backdrop bgShop and MenuEventListener.isShowPopupItem track whether any list
 * is open. Awake registers the singleton, syncs the remove-ads state, caches the Animators and
 * copies price labels from InAppPurchaseController, and Start wires the buttons. OnEnable and
 * OnDisable hide and restore main-menu buttons while the shop is visible.
 */
using Sample.CommonLogic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;

public class UIItemControl : MonoBehaviour {
    /// <summary>
    /// Each Awake overwrites this, so if two shops exist only the last one awakened is reachable.
    /// </summary>
    public static UIItemControl instance;
    public GameObject listItem, listGold, listCrystal, listCombo;
    /// <summary>
    /// Filled from the list GameObjects in Awake; if an object has no Animator, GetComponent yields
    /// null and the Play calls below would throw.
    /// </summary>
    [HideInInspector] public Animator animListItem, animListGold, animListCrystal, animListCombo;

    public Button itemBtn, goldBtn, crystalBtn, comboBtn, vipBtn, btnOneTimePurchase;
    [HideInInspector] public Animator animItemBtn, animGoldBtn, animCrystalBtn, animComboBtn;

    public Text totalShield, totalSupport, totalRocket;
    public GameObject bgShop;
    public Button ClosePopup1, ClosePopup2, ClosePopup3, ClosePopup4;
    public GameObject textShop;
    public GameObject removeAdsBanner;

    public Text buyVip, buyRemoveAds, buyOneTimePurchase;
    public GameObject bgBlackVip;
    public GameObject popUpOneTimePurchase;

    void Awake() {
        instance = this;

        // Runs before the Animator lookups; it touches only removeAdsBanner and other singletons,
        // so that order does not matter.
        CheckRemoveAds();

        animItemBtn = itemBtn.GetComponent<Animator>();
        animComboBtn = comboBtn.GetComponent<Animator>();
        animGoldBtn = goldBtn.GetComponent<Animator>();
        animCrystalBtn = crystalBtn.GetComponent<Animator>();

        animListItem = listItem.GetComponent<Animator>();
        animListGold = listGold.GetComponent<Animator>();
        animListCrystal = listCrystal.GetComponent<Animator>();
        animListCombo = listCombo.GetComponent<Animator>();

        // Requires InAppPurchaseController.instance to be assigned before this Awake runs,
        // otherwise this line throws.
        buyVip.text = InAppPurchaseController.instance.textVip;
        buyRemoveAds.text = InAppPurchaseController.instance.textRemoveAds;
        buyOneTimePurchase.text = InAppPurchaseController.instance.txtOneTimePurchase;
    }

    /// <summary>
    /// Reconciles three holders of the remove-ads flag. A stored PlayerPrefs value above 0 raises
    /// the Admob flag, and a raised Admob flag is written to both DataSocial and PlayerPrefs. The
    /// DataSocial value then decides between hiding the offer banner plus the ad banner, or showing
    /// the offer banner. The flag is only ever raised here, never cleared.
    /// </summary>
    public void CheckRemoveAds() {
        if (PlayerPrefs.GetInt("RemoveAds", 0) > 0)
        {
            AdmobController.instance.isAdsPurchased = true;
        }

        if (AdmobController.instance.isAdsPurchased) {
            DataSocial.instance.SetIsRemoveAds(1);
            PlayerPrefs.SetInt("RemoveAds", 1);
        }

        StaticScriptor.RemoveAds();

        if (DataSocial.instance.GetIsRemoveAds() > 0) {
            removeAdsBanner.SetActive(false);
            AdmobController.instance.HideBanner();
        } else {
            removeAdsBanner.SetActive(true);
        }
    }

    void OnEnable() {
        MenuEventListener.instance.btnMarket.gameObject.SetActive(false);
        PopupOfferController.instance.CheckListIndex();
        PopupOfferController.instance.CheckTimeOffer();
        // Any nonzero stored value hides the one-time offer popup; a value of 0 leaves the popup
        // in whatever state it already had.
        if (Constants.GetOneTimePurchase() != 0) {
            popUpOneTimePurchase.SetActive(false);
        }

        AdmobController.instance.ShowBanner();
        UIListItem.instance.CheckEnableButton();
        UIListItem.instance.ShowReduce10();
        UIListItem.instance.SetCost();

        MenuEventListener.instance.spinWheel.gameObject.SetActive(false);
        if (RecommendControl.instance != null) {
            RecommendControl.instance.CheckShowVideo();
        }
        textShop.SetActive(true);
        MenuEventListener.instance.isShowPopupItem = false;

        // Gold and crystal lists are switched on at each open; listItem and listCombo are switched
        // off in OnDisable, and only listCombo is switched back on in this class, by ComboClick.
        listGold.SetActive(true);
        listCrystal.SetActive(true);

        CheckBuyVip();
    }

    /// <summary>
    /// Shows the bgBlackVip overlay only when Constants.GetVip() is exactly 1; any other value
    /// hides it.
    /// </summary>
    public void CheckBuyVip() {
        if (Constants.GetVip() == 1) {
            bgBlackVip.SetActive(true);
            return;
        }

        bgBlackVip.SetActive(false);
    }

    void OnDisable() {
        // Null-checked here, unlike in OnEnable, because OnDisable also runs during teardown, when
        // the button may already be destroyed.
        if (MenuEventListener.instance.btnMarket != null) {
            MenuEventListener.instance.btnMarket.gameObject.SetActive(true);
        }
        textShop.SetActive(false);
        listItem.SetActive(false);
        listCombo.SetActive(false);
    }

    void Start() {
        itemBtn.onClick.AddListener(delegate () { ItemClick(); });
        goldBtn.onClick.AddListener(delegate () { GoldClick(); });
        crystalBtn.onClick.AddListener(delegate () { CrystalClick(); });
        comboBtn.onClick.AddListener(delegate () { ComboClick(); });
        vipBtn.onClick.AddListener(delegate () { VipClick(); });
        btnOneTimePurchase.onClick.AddListener(OneTimePurchaseClick);
        ClosePopup1.onClick.AddListener(delegate () { CloseItem(); });
        ClosePopup2.onClick.AddListener(delegate () { Close2(); });
        ClosePopup3.onClick.AddListener(delegate () { Close3(); });
        ClosePopup4.onClick.AddListener(delegate () { CloseCombo(); });
    }

    /// <summary>
    /// Each close handler undoes its tab's open handler by playing the idle states and hiding the
    /// shared backdrop. CloseCombo also deactivates listCombo, since ComboClick is what activates
    /// it.
    /// </summary>
    public void CloseItem() {
        animItemBtn.Play("ShopTabIdie");
        animListItem.Play("ListItemShopIdie");
        bgShop.SetActive(false);
        MenuEventListener.instance.isShowPopupItem = false;
    }

    void Close2() {
        animGoldBtn.Play("ShopTabIdie");
        animListGold.Play("ListItemShopIdie");
        bgShop.SetActive(false);
        MenuEventListener.instance.isShowPopupItem = false;
    }

    void Close3() {
        animCrystalBtn.Play("ShopTabIdie");
        animListCrystal.Play("ListItemShopIdie");
        bgShop.SetActive(false);
        MenuEventListener.instance.isShowPopupItem = false;
    }

    public void CloseCombo() {
        animComboBtn.Play("ShopTabIdie");
        animListCombo.Play("ListItemShopIdie");
        bgShop.SetActive(false);
        listCombo.SetActive(false);
        MenuEventListener.instance.isShowPopupItem = false;
    }

    /// <summary>
    /// Open handlers do nothing while isClick is true. The item tab records RewardedAdsType.ENERGY
    /// in Constants.TypeTabTop, gold and crystal record their own types, and combo leaves
    /// TypeTabTop unchanged.
    /// </summary>
    public void ItemClick() {
        if (!isClick) {
            animItemBtn.Play("ShopTabMove");
            animListItem.Play("ListItemShopMove");
            bgShop.SetActive(true);
            Constants.TypeTabTop = RewardedAdsType.ENERGY;
            MenuEventListener.instance.isShowPopupItem = true;
        }
    }

    public void GoldClick() {
        if (!isClick) {
            animGoldBtn.Play("ShopTabMove");
            animListGold.Play("ListItemShopMove");
            bgShop.SetActive(true);
            Constants.TypeTabTop = RewardedAdsType.GOLD;
            MenuEventListener.instance.isShowPopupItem = true;
        }
    }

    public void CrystalClick() {
        if (!isClick) {
            animCrystalBtn.Play("ShopTabMove");
            animListCrystal.Play("ListItemShopMove");
            bgShop.SetActive(true);
            Constants.TypeTabTop = RewardedAdsType.CRYSTAL;
            MenuEventListener.instance.isShowPopupItem = true;
        }
    }

    public void ComboClick() {
        if (!isClick) {
            listCombo.SetActive(true);
            animComboBtn.Play("ShopTabMove");
            animListCombo.Play("ListItemShopMove");
            bgShop.SetActive(true);
            MenuEventListener.instance.isShowPopupItem = true;
            UIListItem.instance.CheckWasBuyOffer();
        }
    }

    /// <summary>
    /// Buying is handled entirely by InAppPurchaseController; this only forwards the click, subject
    /// to the same isClick check.
    /// </summary>
    public void VipClick() {
        if (!isClick) {
            InAppPurchaseController.instance.BuyVip();
        }
    }

    public void OneTimePurchaseClick() {
        if (!isClick) {
            InAppPurchaseController.instance.BuyPackOneTimePurchase();
        }
    }

    /// <summary>
    /// Puts all four tabs and lists back to idle in one call; unlike CloseCombo, it leaves
    /// listCombo active.
    /// </summary>
    public void GetDefault() {
        bgShop.SetActive(false);
        animGoldBtn.Play("ShopTabIdie");
        animListGold.Play("ListItemShopIdie");
        animItemBtn.Play("ShopTabIdie");
        animListItem.Play("ListItemShopIdie");
        animCrystalBtn.Play("ShopTabIdie");
        animListCrystal.Play("ListItemShopIdie");
        animComboBtn.Play("ShopTabIdie");
        animListCombo.Play("ListItemShopIdie");
        MenuEventListener.instance.isShowPopupItem = false;
    }

    /// <summary>
    /// Each label reads "Total " followed by the matching Constants counter converted to a string.
    /// </summary>
    public void ChangeText() {
        totalShield.text = "Total " + (string)Constants.totalShieldClick;
        totalSupport.text = "Total " + (string)Constants.totalSupportClick;
        totalRocket.text = "Total " + (string)Constants.totalRocketClick;
    }

    bool isClick = false;
    void OnMouseButtonDown() {
        isClick = true;
    }
    void OnMouseUp() {
        isClick = false;
    }
}
