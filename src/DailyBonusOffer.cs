using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The daily offer: one of the daily offers per day, shown with its price and bought through the
/// store.
/// </summary>
public class DailyBonusOffer : MonoBehaviour
{
	public static DailyBonusOffer instance;
	public List<DailyOffer> dailyOffers = new List<DailyOffer> ();
	public DailyOffer dailyOfferPackage;
	public GameObject panelDailyOffer;
	public Text txtNamePackage;
	public Text txtPrice;

	void Awake ()
	{
		instance = this;
	}

	/// <summary>
	/// Shows today's offer: the offers take turns by day of the year.
	/// </summary>
	public void ShowOffer ()
	{
		dailyOfferPackage = dailyOffers [DateTime.Now.DayOfYear % dailyOffers.Count];
		dailyOfferPackage.GetPricePackage ();
		txtNamePackage.text = dailyOfferPackage.namePackage;
		txtPrice.text = dailyOfferPackage.pricePackage;
		panelDailyOffer.SetActive (true);
	}

	public void BuyOffer ()
	{
		dailyOfferPackage.BuyPackageId (dailyOfferPackage.sku);
	}

	/// <summary>
	/// Called once the shown offer is paid: gives its reward.
	/// </summary>
	public void BuySuccessDailyOffer ()
	{
		dailyOfferPackage.ResultDailyOffer ();
		Constants.LoadRuntimeValues ();
		panelDailyOffer.SetActive (false);
		if (MenuEventListener.instance != null) {
			MenuEventListener.instance.UpdateText ();
			MenuEventListener.instance.CheckActive ();
		}
	}
}
