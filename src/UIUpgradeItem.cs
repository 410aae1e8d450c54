using UnityEngine;

/// <summary>
/// The upgrade-item panel. isClick is true while an upgrade click is being handled; the menu's
/// back button leaves the panel open until it is false again.
/// </summary>
public class UIUpgradeItem : MonoBehaviour
{
	public static UIUpgradeItem instance;
	public bool isClick;

	void Awake ()
	{
		instance = this;
	}
}
