using UnityEngine;

/// <summary>
/// Social-side copy of the remove-ads purchase, kept in PlayerPrefs: 0 = ads shown, 1 = removed.
/// </summary>
public class DataSocial : MonoBehaviour
{
	public static DataSocial instance;

	void Awake ()
	{
		instance = this;
	}

	public int GetIsRemoveAds ()
	{
		return PlayerPrefs.GetInt ("IsRemoveAds", 0);
	}

	public void SetIsRemoveAds (int value)
	{
		PlayerPrefs.SetInt ("IsRemoveAds", value);
	}
}
