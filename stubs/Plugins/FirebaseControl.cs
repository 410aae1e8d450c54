// Stand-in for the analytics plug-in (the analytics SDK is not available here): events are logged and kept.
using System.Collections.Generic;
using UnityEngine;

public class FirebaseControl
{
	/// <summary>
	/// Every event sent, oldest first.
	/// </summary>
	public readonly List<string> sentEvents = new List<string> ();

	public void SendEventMessage (string message)
	{
		Debug.Log ("Analytics event: " + message);
		sentEvents.Add (message);
	}
}
