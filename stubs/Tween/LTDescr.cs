// Stand-in for LeanTween's LTDescr (LeanTween is not available here): one tween, run by its object's LeanTweenRunner.
using System;
using UnityEngine;

public class LTDescr
{
	readonly float time;
	readonly Vector3 to;
	readonly Func<Vector3> read;
	readonly Action<Vector3> write;
	Vector3 from;
	float passed = -1f;
	LeanTweenType ease = LeanTweenType.linear;

	internal LTDescr (float time, Vector3 to, Func<Vector3> read, Action<Vector3> write)
	{
		this.time = time;
		this.to = to;
		this.read = read;
		this.write = write;
	}

	public LTDescr setEase (LeanTweenType easeType)
	{
		ease = easeType;
		return this;
	}

	/// <summary>
	/// The start value is read on the first step. Returns true once the tween has reached its end.
	/// </summary>
	internal bool Step (float dt)
	{
		if (passed < 0f) {
			from = read ();
			passed = 0f;
		}
		passed += dt;
		float t = time > 0f ? Math.Min (passed / time, 1f) : 1f;
		write (from + (to - from) * Ease (t));
		return t >= 1f;
	}

	// Robert Penner's easeInOutElastic (period 0.45), as LeanTween has it.
	float Ease (float t)
	{
		if (ease == LeanTweenType.linear || t <= 0f || t >= 1f) {
			return t;
		}
		const double p = 0.45, s = p / 4;
		double u = t * 2.0 - 1.0;
		double wave = Math.Sin ((u - s) * 2 * Math.PI / p);
		return (float)(u < 0 ? -0.5 * Math.Pow (2, 10 * u) * wave : 0.5 * Math.Pow (2, -10 * u) * wave + 1);
	}
}
