using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Loops a vertical pulse on a laser trap: the y scale tweens to 0.6 over 0.4 seconds, then back to
/// 1 over 0.4 seconds. Each cycle starts a fresh Zoom coroutine, and the same cached wait is reused
/// every time.
/// </summary>
public class TrapLaserAnim : MonoBehaviour
{
    private WaitForSeconds waitZoom;

	void Start ()
    {
        waitZoom = new WaitForSeconds(0.4f);
        StartCoroutine(Zoom());
    }

    IEnumerator Zoom()
    {
        LeanTween.scaleY(this.gameObject, 0.6f, 0.4f);

        yield return waitZoom;

        LeanTween.scaleY(this.gameObject, 1f, 0.4f);

        yield return waitZoom;

        StartCoroutine(Zoom());
    }
}
