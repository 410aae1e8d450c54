/*
 * Pooled floating score label. SetInfo stores the score and spawn position and then activates the
 * object. OnEnable shows the text, moves it to that position and tweens it upward, and a coroutine
 * disables it after 0.8 seconds. OnDisable returns it to GameManager's scoreAddedPool.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ShowScoreText : MonoBehaviour
{
    [HideInInspector]
    public int _score;

    public TextMesh scoreText;

    private WaitForSeconds waitToDie;
    private Vector3 newPos;

    void Awake()
    {
        waitToDie = new WaitForSeconds(0.8f);

        // Keeps the starting position so that an activation without SetInfo leaves the label where
        // it was placed.
        newPos = this.transform.position;
    }

    void OnEnable()
    {
        scoreText.text = _score.ToString();

        this.transform.position = newPos;

        // The rise of 0.5 is timed over 1 second but is cancelled at 0.8 seconds, so the label
        // rises about 0.4.
        LeanTween.moveY(this.gameObject, this.transform.position.y + 0.5f, 1f);

        StartCoroutine(SeftDestroy());
    }

    void OnDisable()
    {
        if (GameManager.Instance != null)
        {
            GameManager.Instance.scoreAddedPool.Store(this);
        }
    }

    IEnumerator SeftDestroy()
    {
        yield return waitToDie;

        LeanTween.cancel(this.gameObject);

        this.gameObject.SetActive(false);
    }

    public void SetInfo(int newScore, Vector3 newPosition)
    {
        // Both fields must be set before SetActive(true), because OnEnable reads them right away.
        _score = newScore;
        newPos = newPosition;

        this.gameObject.SetActive(true);
    }
}
