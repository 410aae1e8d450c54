using UnityEngine;

/// <summary>
/// VIP: Constants.GetVip () == 1 once it is bought, as UIItemControl.CheckBuyVip reads it.
/// </summary>
public class VipController : MonoBehaviour
{
	public static VipController instance;

	void Awake ()
	{
		instance = this;
	}

	/// <summary>
	/// Called once the VIP subscription is paid.
	/// </summary>
	public void BuyVip ()
	{
		Constants.SetVip (1);
	}
}
