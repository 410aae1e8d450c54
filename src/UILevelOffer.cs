using UnityEngine;

/// <summary>
/// The level offer popup and the menu button that opens it.
/// </summary>
public class UILevelOffer : MonoBehaviour
{
	public GameObject panelLeveOffer;
	public GameObject btnOffer;

	public void CloseOffer ()
	{
		panelLeveOffer.SetActive (false);
	}

	/// <summary>
	/// The button shows while a level offer is running (see PopupOfferController.CheckListIndex).
	/// </summary>
	public void CheckShowBtnOffer ()
	{
		btnOffer.SetActive (PopupOfferController.instance.indexOffer >= 0);
	}
}
