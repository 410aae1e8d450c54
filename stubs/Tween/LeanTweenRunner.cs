// Stand-in helper for LeanTween (LeanTween is not available here): steps the tweens of its GameObject each frame.
using System.Collections.Generic;
using UnityEngine;

internal class LeanTweenRunner : MonoBehaviour
{
	internal readonly List<LTDescr> tweens = new List<LTDescr> ();

	void Update ()
	{
		foreach (LTDescr tween in tweens.ToArray ()) {
			if (tween.Step (Time.deltaTime)) {
				tweens.Remove (tween);
			}
		}
	}
}
