using UnityEngine;

/// <summary>
/// Holds the rate-the-app popup; the menu's back button closes it.
/// </summary>
public class RateAppControl : MonoBehaviour
{
	public static RateAppControl instance;
	public GameObject popup;

	void Awake ()
	{
		instance = this;
	}
}
