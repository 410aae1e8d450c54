using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The menu's message popup with a title and a content text. isHideUpgradeItem tells the menu to
/// show the plane info canvas again when the shop that the popup led to is closed.
/// </summary>
public class PopupManager : MonoBehaviour
{
	public static PopupManager instance;
	public GameObject popup;
	public Text txtTitle;
	public Text txtContent;
	public bool isHideUpgradeItem;
	public TYPE_POPUP typePopup;

	void Awake ()
	{
		instance = this;
	}

	public void ShowPopup (string title, string content, TYPE_POPUP type)
	{
		typePopup = type;
		txtTitle.text = title;
		txtContent.text = content;
		popup.SetActive (true);
	}
}
