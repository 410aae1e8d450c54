/*
 * Level offer for an upgraded plane. BuyPackageId logs the click and starts the store purchase for
 * the SKU, and GetPricePackage shows the txtPack_Starfall5 price.
 */
using UnityEngine;
using com.miralio.sdkminigame;

[CreateAssetMenuAttribute(menuName = "LevelOffer/PackStarfall5")]
public class PackStarfall5 : LevelOffer
{
    public override void BuyPackageId(string skuID)
    {
        if (SDKManager.instance != null)
        {
            SDKManager.instance.LogScreenGoogleAnalytics("Click Offer Starfall Level 5");
        }
        InAppPurchaseController.instance.BuyPackage(skuID);
    }
    public override void GetPricePackage()
    {
        pricePackage = InAppPurchaseController.instance.txtPack_Starfall5;
    }
    public override void ResultDailyOffer()
    {
        // Unlocks plane slot 7 and sets its level to 5, then calls CheckActive only when a
        // MenuEventListener instance exists.
        Constants.SetLockPlane(7, 1);
        Constants.SetLevelPlane(7, 5);

        if (MenuEventListener.instance != null)
        {
            MenuEventListener.instance.CheckActive();
        }

        if (SDKManager.instance != null)
        {
            SDKManager.instance.LogPayMent(1, "Buy Offer Starfall Level 5 successful");
        }
    }
}
