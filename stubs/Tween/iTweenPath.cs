// Stand-in for iTween's iTweenPath (iTween is not available here): a named list of path nodes.
using System;
using System.Collections.Generic;
using UnityEngine;

public class iTweenPath : MonoBehaviour
{
	static readonly List<iTweenPath> enabledPaths = new List<iTweenPath> ();

	public string pathName = "";
	public List<Vector3> nodes = new List<Vector3> ();

	void OnEnable ()
	{
		enabledPaths.Add (this);
	}

	void OnDisable ()
	{
		enabledPaths.Remove (this);
	}

	/// <summary>
	/// The nodes of an enabled path of that name (case ignored), or null.
	/// </summary>
	public static Vector3[] GetPath (string requestedName)
	{
		iTweenPath found = enabledPaths.Find (p => p != null && string.Equals (p.pathName, requestedName, StringComparison.OrdinalIgnoreCase));
		if (found == null) {
			Debug.Log ("iTween stand-in: no path named " + requestedName);
			return null;
		}
		return found.nodes.ToArray ();
	}
}
