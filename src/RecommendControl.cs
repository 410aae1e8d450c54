using UnityEngine;

/// <summary>
/// The recommend popup's watch-video part: its button is shown only while a rewarded video can
/// play.
/// </summary>
public class RecommendControl : MonoBehaviour
{
	public static RecommendControl instance;
	public GameObject btnVideo;

	void Awake ()
	{
		instance = this;
	}

	public void CheckShowVideo ()
	{
		btnVideo.SetActive (StaticScriptor.IsRewardVideoCanPlay ());
	}
}
