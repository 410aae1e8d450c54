using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The level offers, run one after another. Per offer index i, PlayerPrefs hold
/// "OfferActived"+i: 0 = not started, 1 = running (since "OfferTime"+i, for LevelOffer.time hours),
/// 2 = its time is over (the shop may still list it); and "OfferPurchased"+i: 1 = bought.
/// The running offer is the first one neither bought nor over.
/// </summary>
public class PopupOfferController : MonoBehaviour
{
	public static PopupOfferController instance;
	public List<LevelOffer> levelOffer = new List<LevelOffer> ();
	public LevelOffer levelOfferPackage;
	public int indexOffer = -1;
	public Text txtNamePackage;
	public Text txtPrice;

	void Awake ()
	{
		instance = this;
	}

	public int GetOfferActived (int index)
	{
		return PlayerPrefs.GetInt ("OfferActived" + index, 0);
	}

	public void SetOfferActived (int index, int value)
	{
		PlayerPrefs.SetInt ("OfferActived" + index, value);
	}

	public int GetOfferPurchased (int index)
	{
		return PlayerPrefs.GetInt ("OfferPurchased" + index, 0);
	}

	public void SetOfferPurchased (int index, int value)
	{
		PlayerPrefs.SetInt ("OfferPurchased" + index, value);
	}

	/// <summary>
	/// Finds the running offer (indexOffer, -1 when none is left) and starts it if it had not
	/// started yet.
	/// </summary>
	public void CheckListIndex ()
	{
		indexOffer = -1;
		for (int i = 0; i < levelOffer.Count; i++) {
			if (GetOfferPurchased (i) == 0 && GetOfferActived (i) < 2) {
				indexOffer = i;
				break;
			}
		}
		if (indexOffer >= 0 && GetOfferActived (indexOffer) == 0) {
			SetOfferActived (indexOffer, 1);
			PlayerPrefs.SetString ("OfferTime" + indexOffer, DateTime.Now.Ticks.ToString ());
		}
	}

	/// <summary>
	/// Ends the running offer once its time is over, and starts the next.
	/// </summary>
	public void CheckTimeOffer ()
	{
		CheckListIndex ();
		while (indexOffer >= 0 && GetTimeLeft (indexOffer) <= 0) {
			SetOfferActived (indexOffer, 2);
			CheckListIndex ();
		}
	}

	double GetTimeLeft (int index)
	{
		DateTime start = new DateTime (long.Parse (PlayerPrefs.GetString ("OfferTime" + index, "0")));
		return levelOffer [index].time - (DateTime.Now - start).TotalHours;
	}

	public void ShowOffer ()
	{
		CheckTimeOffer ();
		if (indexOffer < 0) {
			return;
		}
		levelOfferPackage = levelOffer [indexOffer];
		levelOfferPackage.GetPricePackage ();
		txtNamePackage.text = levelOfferPackage.namePackage;
		txtPrice.text = levelOfferPackage.pricePackage;
		SocialController.instance.uiLevelOffer.panelLeveOffer.SetActive (true);
	}

	public void BuyPackage ()
	{
		levelOfferPackage.BuyPackageId (levelOfferPackage.sku);
	}

	/// <summary>
	/// Called once the chosen offer is paid: gives its reward and marks it bought.
	/// </summary>
	public void BuySuccessLevelOffer ()
	{
		levelOfferPackage.ResultDailyOffer ();
		Constants.LoadRuntimeValues ();
		SetOfferPurchased (levelOffer.IndexOf (levelOfferPackage), 1);
		CheckTimeOffer ();
		SocialController.instance.uiLevelOffer.CloseOffer ();
		SocialController.instance.uiLevelOffer.CheckShowBtnOffer ();
		if (UIListItem.instance != null) {
			UIListItem.instance.CheckWasBuyOffer ();
		}
		if (MenuEventListener.instance != null) {
			MenuEventListener.instance.UpdateText ();
		}
	}
}
