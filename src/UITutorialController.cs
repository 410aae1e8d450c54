using UnityEngine;

/// <summary>
/// The menu tutorials' objects: the dark overlay and one array of step objects (pointers and
/// hints) per tutorial. TutorialController decides which of them show.
/// </summary>
public class UITutorialController : MonoBehaviour
{
	public static UITutorialController instance;
	public GameObject panelDark;
	public GameObject[] stepTutorialFirst;
	public GameObject[] stepTutorialLevel3;
	public GameObject[] stepTutorialLevel4;
	public GameObject[] stepTutorialBox;

	void Awake ()
	{
		instance = this;
	}

	/// <summary>
	/// Puts the tutorial objects in their start state, overlay and every step hidden, before the
	/// Check* steps pick what to show.
	/// </summary>
	public void GetObjectTutorial ()
	{
		panelDark.SetActive (false);
		Hide (stepTutorialFirst);
		Hide (stepTutorialLevel3);
		Hide (stepTutorialLevel4);
		Hide (stepTutorialBox);
	}

	void Hide (GameObject[] steps)
	{
		for (int i = 0; i < steps.Length; i++) {
			steps [i].SetActive (false);
		}
	}
}
