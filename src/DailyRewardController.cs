using System;
using UnityEngine;

/// <summary>
/// Opens the daily offer on the first menu visit of each day.
/// </summary>
public class DailyRewardController : MonoBehaviour
{
	public static DailyRewardController instance;

	void Awake ()
	{
		instance = this;
	}

	public void ShowDailyOffer ()
	{
		string today = DateTime.Now.ToString ("yyyyMMdd");
		if (PlayerPrefs.GetString ("DailyOfferDay", string.Empty) != today) {
			PlayerPrefs.SetString ("DailyOfferDay", today);
			DailyBonusOffer.instance.ShowOffer ();
		}
	}
}
