using UnityEngine;

/// <summary>
/// The lucky wheel. SpinCancel closes the wheel and brings back the main screen, as the back
/// button does; a spin in progress (MenuEventListener.isClick) is not interrupted.
/// </summary>
public class SpinWheel : MonoBehaviour
{
	public static SpinWheel instance;

	void Awake ()
	{
		instance = this;
	}

	public void SpinCancel ()
	{
		MenuEventListener menu = MenuEventListener.instance;
		if (menu.isClick) {
			return;
		}
		menu.panelTurn.SetActive (false);
		menu.spinWheelObject.SetActive (false);
		menu.LastCanvas.SetActive (true);
		menu.showCanvas.SetActive (true);
		menu.luckyWheel.SetActive (false);
		menu.itemShop.gameObject.SetActive (true);
		menu.isShowSpin = false;
	}
}
