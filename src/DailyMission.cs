using UnityEngine;

/// <summary>
/// The daily quest panel. missionReward is the view shown while a received reward is on screen.
/// </summary>
public class DailyMission : MonoBehaviour
{
	public static DailyMission instance;
	public GameObject missionReward;

	void Awake ()
	{
		instance = this;
	}

	/// <summary>
	/// Closes the reward view once the reward has been received.
	/// </summary>
	public void ClosePanelAfterReceived ()
	{
		missionReward.SetActive (false);
	}
}
