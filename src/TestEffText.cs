/*
 * Pooled sprite popup. OnEnable clears leftover tweens, restarts the sprite at one tenth of full
 * size and fully opaque white, scales it to full size over 0.5 seconds, starts a 2-second elastic
 * fade, and disables it after 0.8 seconds. OnDisable then returns it to GameManager's NotiPool.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TestEffText : MonoBehaviour
{
    public SpriteRenderer spriteRender;

    private WaitForSeconds waitToDie;
    private Color originalColor;

    void Awake()
    {
        waitToDie = new WaitForSeconds(0.8f);
        originalColor = new Color(1f, 1f, 1f, 1f);
    }

    void OnEnable()
    {
        // Cancelling first stops tweens still running from the previous use, which was cut short
        // at 0.8 seconds, so they do not fight the new ones.
        LeanTween.cancel(this.gameObject);

        this.transform.localScale = Vector3.one / 10;

        spriteRender.color = originalColor;

        LeanTween.scale(this.gameObject, Vector3.one, 0.5f);

        LeanTween.alpha(this.gameObject, 0f, 2.0f).setEase(LeanTweenType.easeInOutElastic);

        StartCoroutine(SeftDestroy());
    }
    
    void OnDisable()
    {
        if (GameManager.Instance != null)
        {
            GameManager.Instance.NotiPool.Store(this);
        }
    }

    IEnumerator SeftDestroy()
    {
        yield return waitToDie;

        this.gameObject.SetActive(false);
    }

    /// <summary>
    /// Only sets the position and sprite; the caller has to activate the object afterwards for the
    /// animation to play.
    /// </summary>
    public void SetInfo(Sprite newSprite, Vector3 newPosition)
    {
        this.transform.position = newPosition;

        spriteRender.sprite = newSprite;
    }
}
