// Stand-in for LeanTween (LeanTween is not available here): tweens run in game time while their object is active.
using UnityEngine;

public static class LeanTween
{
	public static LTDescr moveY (GameObject gameObject, float to, float time)
	{
		Transform t = gameObject.transform;
		return Add (gameObject, new LTDescr (time, new Vector3 (0f, to, 0f), () => new Vector3 (0f, t.position.y, 0f), v => {
			Vector3 p = t.position;
			p.y = v.y;
			t.position = p;
		}));
	}

	public static LTDescr scale (GameObject gameObject, Vector3 to, float time)
	{
		Transform t = gameObject.transform;
		return Add (gameObject, new LTDescr (time, to, () => t.localScale, v => t.localScale = v));
	}

	public static LTDescr scaleY (GameObject gameObject, float to, float time)
	{
		Transform t = gameObject.transform;
		return Add (gameObject, new LTDescr (time, new Vector3 (0f, to, 0f), () => new Vector3 (0f, t.localScale.y, 0f), v => {
			Vector3 s = t.localScale;
			s.y = v.y;
			t.localScale = s;
		}));
	}

	/// <summary>
	/// Fades the colour alpha of the object's SpriteRenderer.
	/// </summary>
	public static LTDescr alpha (GameObject gameObject, float to, float time)
	{
		SpriteRenderer r = gameObject.GetComponent<SpriteRenderer> ();
		return Add (gameObject, new LTDescr (time, new Vector3 (to, 0f, 0f), () => new Vector3 (r.color.a, 0f, 0f), v => {
			Color c = r.color;
			c.a = v.x;
			r.color = c;
		}));
	}

	public static void cancel (GameObject gameObject)
	{
		LeanTweenRunner runner = gameObject.GetComponent<LeanTweenRunner> ();
		if (runner != null) {
			runner.tweens.Clear ();
		}
	}

	/// <summary>
	/// Tweens are stepped by a runner added to the tweened object, so they pause while it is
	/// inactive; LeanTween steps all tweens from one shared object.
	/// </summary>
	static LTDescr Add (GameObject gameObject, LTDescr tween)
	{
		LeanTweenRunner runner = gameObject.GetComponent<LeanTweenRunner> ();
		if (runner == null) {
			runner = gameObject.AddComponent<LeanTweenRunner> ();
		}
		runner.tweens.Add (tween);
		return tween;
	}
}
