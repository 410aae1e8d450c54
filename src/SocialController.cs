using System.Collections;
using UnityEngine;

/// <summary>
/// The menu's social panels (leaderboard, sharing, invites, gifts) and the loading panel.
/// </summary>
public class SocialController : MonoBehaviour
{
	public static SocialController instance;
	public bool checkActiveSceneGift;
	public GameObject panelLeaderBoard;
	public GameObject panelLoading;
	public GameObject panelChoseShareFeed;
	public GameObject panelShareShootScreen;
	public GameObject panelShareTwitter;
	public GameObject panelInviteFriendsRandom;
	public GameObject panelEnoughRecommend;
	public GameObject popupReward;
	public UILevelOffer uiLevelOffer;

	void Awake ()
	{
		instance = this;
	}

	public void OpenPanelLoading ()
	{
		panelLoading.SetActive (true);
	}

	public void ClosePanelLoading ()
	{
		panelLoading.SetActive (false);
	}

	public void InviteRandomClose ()
	{
		panelInviteFriendsRandom.SetActive (false);
	}

	public void ChoseShare ()
	{
		panelChoseShareFeed.SetActive (true);
	}

	/// <summary>
	/// The best score the social service reported, kept under "BestScoreReal"; no service reports
	/// one here, so it stays 0.
	/// </summary>
	public int GetBestScoreReal ()
	{
		return PlayerPrefs.GetInt ("BestScoreReal", 0);
	}

	/// <summary>
	/// Gifts go to the signed-in player's friends. Nobody signs in here, so there is no friend to
	/// send to: it waits one frame and ends.
	/// </summary>
	public IEnumerator SendGiftStart ()
	{
		yield return null;
		Debug.Log ("SendGiftStart: no friends to send a gift to");
	}
}
