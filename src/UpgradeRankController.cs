using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The rank panel of the selected plane. As on the main screen, a locked plane shows the cards
/// needed for its current rank, an unlocked one those for the next rank, and rank 4 (the highest)
/// shows "MAX".
/// </summary>
public class UpgradeRankController : MonoBehaviour
{
	public static UpgradeRankController instance;
	public Text txtName;
	public Text txtRank;
	public Text txtCard;

	void Awake ()
	{
		instance = this;
	}

	public void SetInfo ()
	{
		int index = Constants.currentPlane.Value - 1;
		int rank = Constants.GetLevelRankPlane (index);
		txtName.text = LoadJsonUpgrade.instance.namePlane [index];
		txtRank.text = "RANK " + rank;
		if (Constants.GetLockPlane (index) == 0 && index > 0) {
			txtCard.text = string.Format ("{0}/{1}", Constants.GetCardCollectPlane (index), LoadJsonUpgrade.instance.GetCardRequireByPlane (rank));
		} else if (rank < 4) {
			txtCard.text = string.Format ("{0}/{1}", Constants.GetCardCollectPlane (index), LoadJsonUpgrade.instance.GetCardRequireByPlane (rank + 1));
		} else {
			txtCard.text = "MAX";
		}
	}
}
