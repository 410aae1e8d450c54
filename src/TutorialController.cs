using UnityEngine;

/// <summary>
/// The menu tutorials. Each runs once: a PlayerPrefs flag marks it done. Only one shows at a time
/// (the dark overlay is up while one runs). A Check* call starts its tutorial at step 0 when it
/// is due and none shows; while it runs, each call moves it one step on, and the call after the
/// last step hides it and marks it done.
/// Due: first when CheckTutorial found the player new (levels completed 0 or 1); level 3 from 2
/// levels completed; level 4 from 3; box from 4.
/// </summary>
public class TutorialController : MonoBehaviour
{
	public static TutorialController instance;
	public bool isTutorialLevel3;
	public bool isTutorialLevel4;
	public bool isTutorialBox;
	bool isTutorialFirstDue;
	bool isTutorialFirst;
	int stepFirst, stepLevel3, stepLevel4, stepBox;

	const string KEY_FIRST = "TutorialFirstDone";
	const string KEY_LEVEL3 = "TutorialLevel3Done";
	const string KEY_LEVEL4 = "TutorialLevel4Done";
	const string KEY_BOX = "TutorialBoxDone";

	void Awake ()
	{
		instance = this;
	}

	/// <summary>
	/// Called for a new player (levels completed 0 or 1); only notes whether the first tutorial is
	/// due, CheckTutorialFirst shows it.
	/// </summary>
	public void CheckTutorial ()
	{
		isTutorialFirstDue = Constants.GetLevelCompleted () <= 1 && PlayerPrefs.GetInt (KEY_FIRST) == 0;
	}

	public void CheckTutorialFirst ()
	{
		Check (ref isTutorialFirst, ref stepFirst, isTutorialFirstDue, KEY_FIRST, UITutorialController.instance.stepTutorialFirst);
	}

	public void CheckTutorialLevel3 ()
	{
		Check (ref isTutorialLevel3, ref stepLevel3, Constants.GetLevelCompleted () >= 2, KEY_LEVEL3, UITutorialController.instance.stepTutorialLevel3);
	}

	public void CheckTutorialLevel4 ()
	{
		Check (ref isTutorialLevel4, ref stepLevel4, Constants.GetLevelCompleted () >= 3, KEY_LEVEL4, UITutorialController.instance.stepTutorialLevel4);
	}

	public void CheckTutorialOpenBox ()
	{
		Check (ref isTutorialBox, ref stepBox, Constants.GetLevelCompleted () >= 4, KEY_BOX, UITutorialController.instance.stepTutorialBox);
	}

	void Check (ref bool isRunning, ref int step, bool isDue, string keyDone, GameObject[] steps)
	{
		GameObject panelDark = UITutorialController.instance.panelDark;
		if (!isRunning) {
			if (!isDue || PlayerPrefs.GetInt (keyDone) == 1 || panelDark.activeSelf) {
				return;
			}
			isRunning = true;
			step = 0;
			panelDark.SetActive (true);
		} else {
			steps [step].SetActive (false);
			step++;
		}
		if (step < steps.Length) {
			steps [step].SetActive (true);
		} else {
			isRunning = false;
			panelDark.SetActive (false);
			PlayerPrefs.SetInt (keyDone, 1);
		}
	}
}
