/*
 * Shows this object while the one-time purchase flag is 0. Once it is deactivated, Unity no longer
 * calls its Update, so it cannot show itself again.
 */
using UnityEngine;
using UnityEngine.UI;

public class OneTimePurchase_Script : MonoBehaviour
{
    // Update is called once per frame
    void Update ()
    {
        if(Constants.GetOneTimePurchase() == 0)
        {
            gameObject.SetActive(true);
        }
        else
        {
            gameObject.SetActive(false);
        }
	}
}
