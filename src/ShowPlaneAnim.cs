using UnityEngine;

/// <summary>
/// On each plane shown on the main screen. MenuEventListener.CheckItemContent raises
/// Constants.isShowAnim when the shown plane changes; the active plane then replays its show
/// animation once and lowers the flag.
/// </summary>
public class ShowPlaneAnim : MonoBehaviour
{
	public string animName = "ShowPlane";

	void Update ()
	{
		if (Constants.isShowAnim) {
			Constants.isShowAnim = false;
			GetComponent<Animator> ().Play (animName);
		}
	}
}
