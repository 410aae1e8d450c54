/*
 * Runs the in-game shop panel: it sets prices, shows which buttons are affordable and handles
 * purchases. Crystal purchases of items and gold call StaticScriptor.AddCrytal with a negative
 * cost. On success they grant the reward, clear Constants.isReduce10Percent, then call SetCost and
 * CheckEnableButton in that order, so full prices are restored before the button sprites are
 * checked against them. On failure they open popupNotEnough. Real-money packs are handed to
 * InAppPurchaseController, and most offers to PopupOfferController, while OnEnable refreshes offer
 * timers and pack visibility each time the panel is shown.
 */
using UnityEngine;
using UnityEngine.UI;
using com.miralio.sdkminigame;

public class UIListItem : MonoBehaviour
{
	/// <summary>
	/// Set in Awake, so the most recently awakened panel is the one other scripts reach through it.
	/// </summary>
	public static UIListItem instance;

	public Sprite enableBtn;
	public Sprite disableBtn;

	public Image buyShield;
	public Image buySupport;
	public Image buyRocket;
	public Image buyX2Gold;

	public Image buy40;
	public Image buy70;
	public Image buy100;

	public Text totalShield;
	public Text totalSupport;
	public Text totalRocket;

	public GameObject popupSuccess;
	public GameObject popupSuccess10;
	public Text txtSuccessContent;
	public Text txtSuccessContent10;
	public Button okSuccess;
	public Button okSuccess10;
	public Button okNotEnough;
	public GameObject popupNotEnough;

	public Text buyCrystal1;
	public Text buyCrystal2;
	public Text buyCrystal3;

	public Text buyEnergy1;
	public Text buyEnergy2;
	public Text buyEnergy3;

	public Text buyGold1;
	public Text buyGold2;
	public Text buyGold3;

	public Text buyItemRocket;
	public Text buyItemSupport;
	public Text buyItemShield;
	public Text buyItemX2;

	public Text buyOffer1;
	public Text buyOffer2;
	public Text buyOffer3;
	public Text buyOffer6;

	public GameObject[] listPackOffer;
	public RectTransform contentCrystal;
	public GameObject reduce10Percent;

	/// <summary>
	/// These starting values match the non-discount branch of SetCost, which overwrites them.
	/// </summary>
	int costItemRocket = 10;
	int costItemSupport = 10;
	int costItemShield = 10;

	int costGold1 = 40;
	int costGold2 = 70;
	int costGold3 = 100;

	/// <summary>
	/// Price of the x2 gold boost, and also the crystal threshold CheckEnableButton uses for
	/// buyX2Gold.
	/// </summary>
	int costItemX2Coin = 35;

	private void Awake()
	{
        instance = this;
        // Both success buttons share OkSuccess, so either one closes both success popups.
        okNotEnough.onClick.AddListener(() => { OkNotEnough(); });
        okSuccess.onClick.AddListener(() => { OkSuccess(); });
		okSuccess10.onClick.AddListener(() => { OkSuccess(); });
        // Price labels are copied once here, so InAppPurchaseController.instance must already be
        // assigned when this Awake runs, or a NullReferenceException is thrown.
        buyCrystal1.text = InAppPurchaseController.instance.textCrystal1;
        buyCrystal2.text = InAppPurchaseController.instance.textCrystal2;
        buyCrystal3.text = InAppPurchaseController.instance.textCrystal3;
		buyOffer1.text =  InAppPurchaseController.instance.txtOneTimePurchase;
		buyOffer2.text = InAppPurchaseController.instance.txtPack_x2Gold;
		buyOffer3.text = InAppPurchaseController.instance.txtPack_Unlock5;
		buyOffer6.text = InAppPurchaseController.instance.textCombo6;
	}

	/// <summary>
	/// A pack is shown only when its activation index is at least 2 and its purchased flag is not
	/// 1; e.g. active 3 with purchased 0 shows it, while active 1 hides it whatever the flag.
	/// </summary>
	private void ActivePackOffer(GameObject packOffer, int indexActive, int indexPurchased) {
		if (indexActive < 2 || indexPurchased == 1) {
			packOffer.SetActive(false);
		} else {
			packOffer.SetActive(true);
		}
	}

	/// <summary>
	/// Reads listPackOffer[0] through [5], so the array needs at least six entries, one per offer
	/// index.
	/// </summary>
	public void CheckWasBuyOffer() {
		ActivePackOffer(listPackOffer[0], PopupOfferController.instance.GetOfferActived(0), PopupOfferController.instance.GetOfferPurchased(0));
		ActivePackOffer(listPackOffer[1], PopupOfferController.instance.GetOfferActived(1), PopupOfferController.instance.GetOfferPurchased(1));
		ActivePackOffer(listPackOffer[2], PopupOfferController.instance.GetOfferActived(2), PopupOfferController.instance.GetOfferPurchased(2));
		ActivePackOffer(listPackOffer[3], PopupOfferController.instance.GetOfferActived(3), PopupOfferController.instance.GetOfferPurchased(3));
		ActivePackOffer(listPackOffer[4], PopupOfferController.instance.GetOfferActived(4), PopupOfferController.instance.GetOfferPurchased(4));
		ActivePackOffer(listPackOffer[5], PopupOfferController.instance.GetOfferActived(5), PopupOfferController.instance.GetOfferPurchased(5));
	}

	void OnEnable()
	{
		// Offer state is refreshed before CheckWasBuyOffer reads it, so pack visibility reflects
		// current timers and indices.
		PopupOfferController.instance.CheckListIndex();
		PopupOfferController.instance.CheckTimeOffer();
		CheckEnableButton();
		CheckWasBuyOffer();
		SocialController.instance.uiLevelOffer.CheckShowBtnOffer();
	}

	public void ShowReduce10() {
		if (Constants.isReduce10Percent) {
			reduce10Percent.SetActive(true);
		} else {
			reduce10Percent.SetActive(false);
		}
	}

	/// <summary>
	/// Each group's ranges are checked separately but never overlap, so exactly one branch per
	/// group writes the sprites.
	/// </summary>
	public void CheckEnableButton(){
		// Item buttons share costItemRocket as their threshold; shield and support cost the same
		// in both price tables.
		if (Constants.GetCrystal() < costItemRocket){
			buyShield.sprite = disableBtn;
			buyRocket.sprite = disableBtn;
			buySupport.sprite = disableBtn;
			buyX2Gold.sprite = disableBtn;
		}
		if (Constants.GetCrystal() >= costItemRocket && Constants.GetCrystal() < costItemX2Coin){
			buyShield.sprite = enableBtn;
			buySupport.sprite = enableBtn;
			buyRocket.sprite = enableBtn;
			buyX2Gold.sprite = disableBtn;
		}
		if (Constants.GetCrystal() >= costItemX2Coin){
			buyShield.sprite = enableBtn;
			buySupport.sprite = enableBtn;
			buyRocket.sprite = enableBtn;
			buyX2Gold.sprite = enableBtn;
		}
		// Example at full price with 75 crystals: buy40 and buy70 are enabled because 75 ≥ 70,
		// while buy100 stays disabled because 75 < 100.
		if (Constants.GetCrystal() < costGold1){
			buy40.sprite = disableBtn;
			buy70.sprite = disableBtn;
			buy100.sprite = disableBtn;
		}
		if (Constants.GetCrystal() >= costGold1 && Constants.GetCrystal() < costGold2){
			buy40.sprite = enableBtn;
			buy70.sprite = disableBtn;
			buy100.sprite = disableBtn;
		}
		if (Constants.GetCrystal() >= costGold2 && Constants.GetCrystal() < costGold3){
			buy40.sprite = enableBtn;
			buy70.sprite = enableBtn;
			buy100.sprite = disableBtn;
		}
		if ( Constants.GetCrystal() >= costGold3){
			buy40.sprite = enableBtn;
			buy70.sprite = enableBtn;
			buy100.sprite = enableBtn;
		}

		// Totals are refreshed here as well, so calling this after a purchase updates both the
		// buttons and the counts.
		totalShield.text = "Total " + Constants.totalShieldClick.ToString();
		totalRocket.text = "Total " + Constants.totalRocketClick.ToString();
		totalSupport.text = "Total " + Constants.totalSupportClick.ToString();
	}

	/// <summary>
	/// Picks one of two price tables from Constants.isReduce10Percent, toggles the discount badge
	/// and writes the prices to their labels; call CheckEnableButton afterwards so sprites match
	/// the new thresholds.
	/// </summary>
	public void SetCost() {
		if (!Constants.isReduce10Percent){
			reduce10Percent.SetActive(false);
			costItemRocket = 10;
			costItemSupport = 10;
			costItemShield = 10;

			costGold1 = 40;
			costGold2 = 70;
			costGold3 = 100;

			costItemX2Coin = 35;
		}else{
			reduce10Percent.SetActive(true);
			costItemRocket = 9;
			costItemSupport = 9;
			costItemShield = 9;

			costGold1 = 36;
			costGold2 = 63;
			costGold3 = 90;

			costItemX2Coin = 30;
		}

		buyGold1.text = costGold1.ToString();
		buyGold2.text = costGold2.ToString();
		buyGold3.text = costGold3.ToString();

		buyItemRocket.text = costItemRocket.ToString();
		buyItemSupport.text = costItemSupport.ToString();
		buyItemShield.text = costItemShield.ToString();
		buyItemX2.text = costItemX2Coin.ToString();

	}

	/// <summary>
	/// Ids 1 to 3 buy rockets, supports and shields, and id 4 buys the x2 gold boost; any other id
	/// does nothing.
	/// </summary>
	public void BuyItemClick(int id)
	{
		switch(id){
			case 1:
			{
				// The negative amount makes AddCrytal a spend; a false result opens the not-enough
				// popup and grants nothing.
				if (StaticScriptor.AddCrytal(-costItemRocket))
				{
                    SDKManager.instance.LogScreenGoogleAnalytics("Buy 10 Missiles pack");
					// Each item pack adds 3 to the stored count and saves it through the matching
					// Constants setter.
					Constants.totalRocketClick.Value += 3;
					Constants.SetRocket(Constants.totalRocketClick);
					MenuEventListener.instance.UpdateText();
					DialogSocial.instance.ShowDialog("3 MISSILES SUCCESSFULLY RECEIVED !");
					// The discount covers one purchase; clearing it before SetCost puts the full
					// prices back.
					Constants.isReduce10Percent = false;
					SetCost();
					CheckEnableButton();
				}else
				{
					popupNotEnough.SetActive(true);
				}
				break;
			}
			case 2:
			{
				if (StaticScriptor.AddCrytal(-costItemSupport))
				{
                    SDKManager.instance.LogScreenGoogleAnalytics("Buy 10 Supports pack");
					Constants.totalSupportClick.Value += 3;
					Constants.SetSupport(Constants.totalSupportClick);
					MenuEventListener.instance.UpdateText();
					Constants.isReduce10Percent = false;
					SetCost();
					CheckEnableButton();
					DialogSocial.instance.ShowDialog("3 GALACTIC CREWS SUCCESSFULLY RECEIVED !");
				}else
				{
					popupNotEnough.SetActive(true);
				}
				break;
			}
			case 3:
			{
				if (StaticScriptor.AddCrytal(-costItemShield))
				{
                    SDKManager.instance.LogScreenGoogleAnalytics("Buy 10 Shields pack");
					Constants.totalShieldClick.Value += 3;
					Constants.SetShield(Constants.totalShieldClick);
					MenuEventListener.instance.UpdateText();
					Constants.isReduce10Percent = false;
					SetCost();
					CheckEnableButton();
					DialogSocial.instance.ShowDialog("3 SHIELDS SUCCESSFULLY RECEIVED !");
				}else
				{
					popupNotEnough.SetActive(true);
				}
				break;
			}
			case 4:
			{ 
				if (StaticScriptor.AddCrytal(-costItemX2Coin))
				{
                    SDKManager.instance.LogScreenGoogleAnalytics("Buy x2 Golds pack");
					Constants.isX2Coin = true;
					// Time is added to any remaining x2 time rather than replacing it; 43200 is 12
					// × 3600, matching the 12H in the message.
					Constants.currentTimeX2Coin += 43200;
					Constants.SetTimeX2Coin(Constants.currentTimeX2Coin);
					MenuEventListener.instance.UpdateText();
					Constants.isReduce10Percent = false;
					SetCost();
					CheckEnableButton();
					DialogSocial.instance.ShowDialog("X2 GOLDS IN 12H SUCCESSFULLY RECEIVED !");
				}else
				{
					popupNotEnough.SetActive(true);
				}
				break;
			}
			default :
			{
				break;
			}
		}
	}

	/// <summary>
	/// Only popupSuccess is closed here; popupSuccess10 and popupNotEnough keep their state when
	/// the panel hides.
	/// </summary>
	private void OnDisable()
	{
		popupSuccess.SetActive(false);
	}


	void OkSuccess()
	{
		popupSuccess.SetActive(false);
		popupSuccess10.SetActive(false);
		// Closing a success popup also dismisses the online gift panel if it is open.
		if (MenuEventListener.instance.panelOnlineGift.activeInHierarchy)
			MenuEventListener.instance.panelOnlineGift.SetActive(false);
	}

	void OkNotEnough()
	{
		popupNotEnough.SetActive(false);
	}

	/// <summary>
	/// Energy packs are real-money purchases passed on by id 1 to 3; other ids are ignored.
	/// </summary>
	public void BuyEnergyClick(int id)
	{
        Debug.Log(id);
		if (id == 1)
		{
			InAppPurchaseController.instance.BuyEnergy1();
		}
		if (id == 2)
		{
			InAppPurchaseController.instance.BuyEnergy2();
		}
		if (id == 3)
		{
			InAppPurchaseController.instance.BuyEnergy3();
		}
	}

	/// <summary>
	/// Same id mapping as BuyEnergyClick, forwarding to the crystal purchases.
	/// </summary>
	public void BuyCrystalClick(int id)
	{
		if (id == 1)
		{
			InAppPurchaseController.instance.BuyCrystal1();
		}
		if (id == 2)
		{
			InAppPurchaseController.instance.BuyCrystal2();
		}
		if (id == 3)
		{
			InAppPurchaseController.instance.BuyCrystal3();
		}
	}

	/// <summary>
	/// Ids 1, 2 and 3 trade costGold1, costGold2 and costGold3 crystals for 5000, 10000 and 15000
	/// gold; e.g. with the discount active, id 2 spends 63.
	/// </summary>
	public void BuyGoldClick(int id)
	{
		if (id == 1)
		{
			if(StaticScriptor.AddCrytal(-costGold1))
			{
                SDKManager.instance.LogScreenGoogleAnalytics("Buy 5000 Gold pack");
				StaticScriptor.AddGold(5000);
				MenuEventListener.instance.UpdateText();
				Constants.isReduce10Percent = false;
				SetCost();
				CheckEnableButton();
				DialogSocial.instance.ShowDialog("5000 GOLD SUCCESSFULLY RECEIVED !");
			}else
			{
				popupNotEnough.SetActive(true);
			}
		}
		if (id == 2)
		{
			if(StaticScriptor.AddCrytal(-costGold2))
			{
                SDKManager.instance.LogScreenGoogleAnalytics("Buy 10000 Gold pack");
				StaticScriptor.AddGold(10000);
				MenuEventListener.instance.UpdateText();
				Constants.isReduce10Percent = false;
				SetCost();
				CheckEnableButton();
				DialogSocial.instance.ShowDialog("10000 GOLD SUCCESSFULLY RECEIVED !");
			}else
			{
				popupNotEnough.SetActive(true);
			}
		}
		if (id == 3)
		{
			if(StaticScriptor.AddCrytal(-costGold3))
			{
                SDKManager.instance.LogScreenGoogleAnalytics("Buy 15000 Gold pack");
				StaticScriptor.AddGold(15000);
				MenuEventListener.instance.UpdateText();
				Constants.isReduce10Percent = false;
				SetCost();
				CheckEnableButton();
				DialogSocial.instance.ShowDialog("15000 GOLD SUCCESSFULLY RECEIVED !");
			}else
			{
				popupNotEnough.SetActive(true);
			}
		}
	}

	/// <summary>
	/// Ids 1, 2, 3 and 6 pick levelOffer entries 0, 1, 2 and 5; levelOfferPackage is assigned
	/// before each BuyPackage call so the chosen package is set when it runs.
	/// </summary>
	public void BuyOfferClick(int id)
	{
		if (id == 1)
		{
			PopupOfferController.instance.levelOfferPackage = PopupOfferController.instance.levelOffer[0];
			PopupOfferController.instance.BuyPackage();
		}
		if (id == 2)
		{
			PopupOfferController.instance.levelOfferPackage = PopupOfferController.instance.levelOffer[1];
			PopupOfferController.instance.BuyPackage();
		}
		if (id == 3)
		{
			PopupOfferController.instance.levelOfferPackage = PopupOfferController.instance.levelOffer[2];
			PopupOfferController.instance.BuyPackage();
		}
		if (id == 4)
		{
			// Ids 4 and 5 spend gold instead: 300000 unlocks plane 11 and 200000 unlocks plane 10,
			// and a failed spend shows no popup.
			if(StaticScriptor.AddGold(-300000))
			{
				Constants.SetLockPlane(11, 1);
				DialogSocial.instance.ShowDialog("UNLOCK SPACESHIP SUCCESSFUL!");
			}
		}
		if (id == 5)
		{
			if(StaticScriptor.AddGold(-200000))
			{
				Constants.SetLockPlane(10, 1);
				DialogSocial.instance.ShowDialog("UNLOCK SPACESHIP SUCCESSFUL!");
			}
		}
        if (id == 6)
	    {
	        PopupOfferController.instance.levelOfferPackage = PopupOfferController.instance.levelOffer[5];
	        PopupOfferController.instance.BuyPackage();
	    }
	}

	/// <summary>
	/// Remove-ads is a real-money purchase handled entirely by InAppPurchaseController.
	/// </summary>
	public void RemoveAdsClick()
	{
		InAppPurchaseController.instance.BuyRemoveAds();
	}
}
