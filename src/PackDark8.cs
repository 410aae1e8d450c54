/*
 * Level offer bought through the store. Its reward unlocks plane 11 at level 8, refreshes the menu
 * and logs the payment when the SDK is present.
 */
using com.miralio.sdkminigame;
using UnityEngine;

[CreateAssetMenu(menuName = "LevelOffer/PackDark8")]
public class PackDark8 : LevelOffer
{
    public override void BuyPackageId(string skuID)
    {
        if (SDKManager.instance != null)
        {
            SDKManager.instance.LogScreenGoogleAnalytics("Click Offer Dark Buster Level 8");
        }

        InAppPurchaseController.instance.BuyPackage(skuID);
    }

    public override void GetPricePackage()
    {
        pricePackage = InAppPurchaseController.instance.txtPack_Dark8;
    }

    public override void ResultDailyOffer()
    {
        Constants.SetLockPlane(11, 1);
        // The level is set directly to 8, not added to the current level.
        Constants.SetLevelPlane(11, 8);
        if (MenuEventListener.instance != null)
        {
            MenuEventListener.instance.CheckActive();
        }
        if (SDKManager.instance != null)
        {
            SDKManager.instance.LogPayMent(1, "Buy Offer Dark Buster Level 8 successful");
        }
    }
}
