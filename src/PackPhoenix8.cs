/*
 * Level offer that sells plane 10 already upgraded. BuyPackageId logs the click and starts the
 * store purchase, and GetPricePackage shows the txtPack_Phoenix8 price.
 */
using UnityEngine;
using com.miralio.sdkminigame;

[CreateAssetMenuAttribute(menuName = "LevelOffer/PackPhoenix8")]
public class PackPhoenix8 : LevelOffer
{
    public override void BuyPackageId(string skuID)
    {
        if (SDKManager.instance != null)
        {
            SDKManager.instance.LogScreenGoogleAnalytics("Click Offer Phoenix Level 8");
        }
        InAppPurchaseController.instance.BuyPackage(skuID);
    }
    public override void GetPricePackage()
    {
        pricePackage = InAppPurchaseController.instance.txtPack_Phoenix8;
    }
    public override void ResultDailyOffer()
    {
        // Unlocks plane slot 10 and sets its level to 8, then calls CheckActive only when a
        // MenuEventListener instance exists.
        Constants.SetLockPlane(10, 1);
        Constants.SetLevelPlane(10, 8);

        if (MenuEventListener.instance != null)
        {
            MenuEventListener.instance.CheckActive();
        }

        if (SDKManager.instance != null)
        {
            SDKManager.instance.LogPayMent(1, "Buy Offer Phoenix Level 8 successful");
        }
    }
}
