/*
 * Level offer bought through the store. Its reward unlocks plane 9, sets it to level 3, refreshes
 * the menu and logs the payment when the SDK is present.
 */
using com.miralio.sdkminigame;
using UnityEngine;

[CreateAssetMenu(menuName = "LevelOffer/PackDeathWing3")]
public class PackDeathWing3 : LevelOffer
{
    public override void BuyPackageId(string skuID)
    {
        if (SDKManager.instance != null)
        {
            SDKManager.instance.LogScreenGoogleAnalytics("Click Offer Death Wings Level 3");
        }

        InAppPurchaseController.instance.BuyPackage(skuID);
    }

    public override void GetPricePackage()
    {
        pricePackage = InAppPurchaseController.instance.txtPack_DeathWing3;
    }

    public override void ResultDailyOffer()
    {
        Constants.SetLockPlane(9, 1);
        // Overwrites the plane's current level with 3, even if it was higher.
        Constants.SetLevelPlane(9, 3);
        if (MenuEventListener.instance != null)
        {
            MenuEventListener.instance.CheckActive();
        }
        if (SDKManager.instance != null)
        {
            SDKManager.instance.LogPayMent(1, "Buy Offer Death Wings Level 3 Successful");
        }
    }
}
