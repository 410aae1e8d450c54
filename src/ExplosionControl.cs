using System.Collections;
using UnityEngine;

/// <summary>
/// Pooled explosion: SetInfo shows it at a position; after timeShow seconds it disables itself,
/// which returns it to GameManager's explosionFix1Pool.
/// </summary>
public class ExplosionControl : MonoBehaviour
{
	public float timeShow = 0.5f;

	void OnEnable ()
	{
		StartCoroutine (SeftDestroy ());
	}

	void OnDisable ()
	{
		if (GameManager.Instance != null) {
			GameManager.Instance.explosionFix1Pool.Store (this);
		}
	}

	IEnumerator SeftDestroy ()
	{
		yield return new WaitForSeconds (timeShow);
		this.gameObject.SetActive (false);
	}

	public void SetInfo (Vector3 position)
	{
		this.transform.position = position;
		this.gameObject.SetActive (true);
	}
}
