/*
 * Drives the Facebook like and Twitter follow buttons and their crystal reward markers. Start
 * wires the buttons and calls CheckLiked, which shows each marker while its saved flag is still 0.
 * The button handlers set Constants.isCheckLike or isCheckFollow and start a coroutine that clears
 * mIsAppLeft after one second, while OnApplicationPause sets it whenever the app goes to the
 * background. When focus returns with isCheckFollow set, OnApplicationFocus checks the Twitter
 * login through SDKManager.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using com.miralio.sdkminigame;
using UnityEngine.SceneManagement;

public class TestLike : MonoBehaviour
{
    public static TestLike instance;

    public Button btnLikeFB;
    public Button btnLikeTw;
    bool mIsAppLeft = false;

    public GameObject crystal10_1;
    public GameObject crystal10_2;

    void Awake()
    {
        // Static access point; the last instance to run Awake replaces any earlier one.
        instance = this;
    }

    void Start()
    {
        btnLikeFB.onClick.AddListener(LikeFanpage);
        btnLikeTw.onClick.AddListener(CheckFollow);
        CheckLiked();
    }

    public void CheckLiked()
    {
        // A saved value of 0 means not yet done, so the marker shows; any other value hides it.
        if (Constants.GetLikedFacebook() == 0)
        {
            crystal10_1.SetActive(true);
        }
        else
        {
            crystal10_1.SetActive(false);
        }
        if (Constants.GetFollowedTwitter() == 0)
        {
            crystal10_2.SetActive(true);
        }
        else
        {
            crystal10_2.SetActive(false);
        }
    }

    public void LikeFanpage()
    {
        Constants.isCheckLike = true;
        StartCoroutine(OpenFacebook());
    }

    IEnumerator OpenFacebook()
    {
        yield return new WaitForSeconds(1f);

        if (mIsAppLeft)
        {
            mIsAppLeft = false;
        }

        yield return new WaitForSeconds(2f);
    }

    public void CheckFollow()
    {
        Constants.isCheckFollow = true;
        StartCoroutine(OpenTwitter());
    }
    IEnumerator OpenTwitter()
    {
        yield return new WaitForSeconds(1f);

        if (mIsAppLeft)
        {
            mIsAppLeft = false;
        }
    }

    void OnApplicationPause(bool inIsPause)
    {
        if (inIsPause)
        {
            mIsAppLeft = true;
        }
    }

    void OnApplicationFocus(bool focusStatus)
    {
        if (focusStatus == true && Constants.isCheckFollow == true)
        {
            // The flag is cleared only after a confirmed login. Otherwise LoginTwitter is called
            // and the flag stays set, so the check runs again the next time focus returns.
            if (SDKManager.instance.CheckLoginTwitter() == true)
            {
                Constants.isCheckFollow = false;
            }
            else
            {
                SDKManager.instance.LoginTwitter();
            }
        }
    }
}
