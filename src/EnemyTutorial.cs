/*
 * Moves a tutorial enemy along a named iTween path after a start delay, and freezes it when the
 * shared tutorial pause flag turns on. Start waits timeStart seconds and then calls Tween, which
 * launches the path movement. Update polls Constants.isTutorialPause every frame to pause the
 * tween and show or hide the target object. A hit from a projectile tagged danta, danta2 or dan5
 * advances the TutorialManager step, stops the player's firing, spawns a pooled explosion and
 * deactivates both the enemy and the projectile.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EnemyTutorial : MonoBehaviour
{
    // Time needed to complete the path
    public float timeRun;
    /// <summary>
    /// Passed to iTween as its own delay, so the movement begins timeStart + timeDelay seconds
    /// after Start runs.
    /// </summary>
    public float timeDelay;
    public string pathName;
    public float timeStart;
    public GameObject target;
    bool isStop;
    bool isResume;
    /// <summary>
    /// Chooses the movement in Tween: 1 or 2 start a path move, and any other value leaves the
    /// object still.
    /// </summary>
    public int typeMove;

    IEnumerator Start()
    {
        yield return new WaitForSeconds(timeStart);
        Tween();
    }

    void Update()
    {
        // isStop latches after the first pause, so the pause and the target activation run once
        // instead of on every frame the flag stays set.
        if (Constants.isTutorialPause == true && isStop == false)
        {
            iTween.Pause(this.gameObject);
            target.SetActive(true);
            isStop = true;
        }
        // The target is hidden again whenever the pause flag is off and the target is still active
        // in the hierarchy.
        if (Constants.isTutorialPause == false && target.activeInHierarchy == true)
        {
            target.SetActive(false);
        }
    }
    // Tween the gameObject
    public void Tween()
    {
        if (typeMove == 1)
        {
            // Both branches follow the same path at linear speed with orientation to the path;
            // only this one passes the axis z setting.
            iTween.MoveTo(gameObject, iTween.Hash(
                    "path", iTweenPath.GetPath(pathName),
                    "time", timeRun,
                    "delay", timeDelay,
                    "axis", "z",
                    "orienttopath", true,
                    "looktime", 0.1f,
                    "easetype", iTween.EaseType.linear
                ));
        }
        else if (typeMove == 2)
        {
            iTween.MoveTo(gameObject, iTween.Hash(
                "path", iTweenPath.GetPath(pathName),
                "time", timeRun,
                "delay", timeDelay,
                "orienttopath", true,
                "looktime", 0.1f,
                "easetype", iTween.EaseType.linear
            ));
        }
        
    }

    
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("danta") || other.CompareTag("danta2") || other.CompareTag("dan5"))
        {
            TutorialManager.instance.targetNumber += 1;
            TutorialManager.instance.isNext = false;
            TutorialManager.instance.step += 1;
            MyPlaneController.instance.isFire = false;
            TutorialManager.instance.targetNumber = 0;
            ExplosionControl Boom = GameManager.Instance.explosionFix1Pool.New();
            Boom.SetInfo(this.transform.position);
            this.gameObject.SetActive(false);
            other.gameObject.SetActive(false);
        }
        
    }
}
