using UnityEngine;

/// <summary>
/// The player's plane in the game scene; isFire tells whether it is firing.
/// </summary>
public class MyPlaneController : MonoBehaviour
{
	public static MyPlaneController instance;
	public bool isFire;

	void Awake ()
	{
		instance = this;
	}
}
