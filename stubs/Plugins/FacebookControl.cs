// Stand-in for the social plug-in (the social SDK is not available here).
using UnityEngine;

public class FacebookControl
{
	public void Init ()
	{
		Debug.Log ("Social stand-in: not available");
	}
}
