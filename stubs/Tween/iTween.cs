// Stand-in for iTween (iTween is not available here): MoveTo along a path in game time, as a component of the moved object.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType
	{
		linear
	}

	Vector3[] path;
	Vector3[] points;
	float time, delay, passed;

	public static Hashtable Hash (params object[] args)
	{
		Hashtable table = new Hashtable ();
		for (int i = 0; i + 1 < args.Length; i += 2) {
			table [args [i]] = args [i + 1];
		}
		return table;
	}

	/// <summary>
	/// After "delay" seconds, moves the object along "path" (a Catmull-Rom curve from where the object then is,
	/// through every node) in "time" seconds (default 1), linearly. Other keys (orienttopath, axis, looktime,
	/// easetype) are accepted and have no effect. A new MoveTo replaces the running one.
	/// </summary>
	public static void MoveTo (GameObject target, Hashtable args)
	{
		Vector3[] path = args ["path"] as Vector3[];
		if (path == null || path.Length == 0) {
			Debug.Log ("iTween stand-in: MoveTo without a path");
			return;
		}
		iTween tween = target.GetComponent<iTween> ();
		if (tween == null) {
			tween = target.AddComponent<iTween> ();
		}
		tween.path = path;
		tween.points = null;
		tween.time = Convert.ToSingle (args ["time"] ?? 1f);
		tween.delay = Convert.ToSingle (args ["delay"] ?? 0f);
		tween.passed = 0f;
		tween.enabled = true;
	}

	public static void Pause (GameObject target)
	{
		iTween tween = target.GetComponent<iTween> ();
		if (tween != null) {
			tween.enabled = false;
		}
	}

	void Update ()
	{
		if (path == null) {
			return;
		}
		if (delay > 0f) {
			delay -= Time.deltaTime;
			return;
		}
		if (points == null) {
			points = ControlPoints ();
		}
		passed += Time.deltaTime;
		float t = time > 0f ? Math.Min (passed / time, 1f) : 1f;
		transform.position = Interp (t);
		if (t >= 1f) {
			path = null;
			Destroy (this);
		}
	}

	// The current position, the nodes, and an extra control point beyond each end.
	Vector3[] ControlPoints ()
	{
		List<Vector3> nodes = new List<Vector3> (path);
		Vector3 gap = transform.position - path [0];
		if (gap.x != 0f || gap.y != 0f || gap.z != 0f) {
			nodes.Insert (0, transform.position);
		}
		if (nodes.Count == 1) {
			nodes.Add (nodes [0]);
		}
		int n = nodes.Count;
		nodes.Add (nodes [n - 1] + (nodes [n - 1] - nodes [n - 2]));
		nodes.Insert (0, nodes [0] + (nodes [0] - nodes [1]));
		return nodes.ToArray ();
	}

	Vector3 Interp (float t)
	{
		int sections = points.Length - 3;
		int i = Math.Min ((int)Math.Floor (t * sections), sections - 1);
		float u = t * sections - i;
		Vector3 a = points [i], b = points [i + 1], c = points [i + 2], d = points [i + 3];
		return (b * 2f + (c - a) * u + (a * 2f - b * 5f + c * 4f - d) * (u * u) + (b * 3f - a - c * 3f + d) * (u * u * u)) * 0.5f;
	}
}
