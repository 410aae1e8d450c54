using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A small pool of inactive components. Items come back through Store (the pooled scripts call
/// it from OnDisable); New hands out a stored one, or a new inactive GameObject named after T
/// with T added when none is stored. The caller activates what it gets.
/// </summary>
public class Pool<T> where T : Component
{
	readonly List<T> items = new List<T> ();

	public T New ()
	{
		if (items.Count == 0) {
			GameObject obj = new GameObject (typeof (T).Name);
			obj.SetActive (false);
			return obj.AddComponent<T> ();
		}
		T item = items [items.Count - 1];
		items.RemoveAt (items.Count - 1);
		return item;
	}

	public void Store (T item)
	{
		if (!items.Contains (item)) {
			items.Add (item);
		}
	}
}
