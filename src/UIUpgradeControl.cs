using UnityEngine;

/// <summary>
/// The upgrade screen. SetAnimationMain shows the selected plane (1-based id in
/// Constants.currentPlane) and hides the others; planeMain holds one object per plane.
/// </summary>
public class UIUpgradeControl : MonoBehaviour
{
	public static UIUpgradeControl instance;
	public GameObject[] planeMain;

	void Awake ()
	{
		instance = this;
	}

	public void SetAnimationMain ()
	{
		for (int i = 0; i < planeMain.Length; i++) {
			planeMain [i].SetActive (i == Constants.currentPlane.Value - 1);
		}
	}
}
