using UnityEngine;

/// <summary>
/// The plane scroller on the main screen (MenuEventListener.planeScroller). Its arrows and swipes
/// page through the 12 planes: the page shown is the selected plane, and the menu shows it.
/// </summary>
public class ScrollSnapRect : MonoBehaviour
{
	const int PLANE_COUNT = 12;

	public void NextScreen ()
	{
		ShowPlane (Constants.currentPlane.Value + 1);
	}

	public void PreviousScreen ()
	{
		ShowPlane (Constants.currentPlane.Value - 1);
	}

	/// <summary>
	/// Past the first or the last plane the page stays where it is.
	/// </summary>
	void ShowPlane (int plane)
	{
		if (plane < 1 || plane > PLANE_COUNT) {
			return;
		}
		Constants.currentPlane.Value = plane;
		MenuEventListener.instance.CheckActive ();
	}
}
