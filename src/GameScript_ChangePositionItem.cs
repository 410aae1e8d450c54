/*
 * Places the control panel on the left or right anchor according to the saved "Control"
 * preference, where 1 means left and anything else means right.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameScript_ChangePositionItem : MonoBehaviour
{
    public RectTransform panelControl;
    public Transform leftPos;
    public Transform rightPos;

    void Start()
    {
        // When the key is missing, the default of 2 selects right-hand mode, and RightHandActive
        // then stores 2 explicitly.
        if(PlayerPrefs.GetInt("Control",2)==1)
        {
            LeftHandActive();
        }
        else
        {
            RightHandActive();
        }
    }

    void LeftHandActive()
    {
        PlayerPrefs.SetInt("Control",1);
        if(panelControl!=null)
        {
            panelControl.SetParent(leftPos);
            // The position is reset after reparenting so that the panel sits exactly on the new
            // anchor.
            panelControl.anchoredPosition = Vector3.zero;
        }
    }

    void RightHandActive()
    {
        PlayerPrefs.SetInt("Control",2);
        if(panelControl!=null)
        {
            panelControl.SetParent(rightPos);
            panelControl.anchoredPosition = Vector3.zero;
        }
    }

    // Update is called once per frame
    void Update () {
		
	}
}
