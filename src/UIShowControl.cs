/*
 * Copies the stored gold, crystal, rocket, support and shield counts into the matching Constants
 * Value holders once, at Start.
 */
using UnityEngine;
using Sample.CommonLogic;
using UnityEngine.UI;

public class UIShowControl : MonoBehaviour {
    public Text coin;
    public Text crystal;

    void Start() {
        Constants.lastCoin.Value = Constants.GetGold();
        Constants.lastCrystal.Value = Constants.GetCrystal();
        Constants.totalRocketClick.Value = Constants.GetRocket();
        Constants.totalSupportClick.Value = Constants.GetSupport();
        Constants.totalShieldClick.Value = Constants.GetShield();
    }
}
