using UnityEngine;

/// <summary>
/// The game-scene tutorial's state: step is the current step, targetNumber the targets hit in it,
/// isNext whether the next step may start. Tutorial enemies update them when shot down.
/// </summary>
public class TutorialManager : MonoBehaviour
{
	public static TutorialManager instance;
	public int targetNumber;
	public bool isNext;
	public int step;

	void Awake ()
	{
		instance = this;
	}
}
