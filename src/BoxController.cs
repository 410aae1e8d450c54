using UnityEngine;

/// <summary>
/// The box shop: the reward panels that a bought box opens.
/// </summary>
public class BoxController : MonoBehaviour
{
	public static BoxController instance;
	public GameObject panelReward;
	public GameObject panelRewardList;

	void Awake ()
	{
		instance = this;
	}
}
