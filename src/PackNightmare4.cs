/*
 * Level offer that sells an upgraded plane. BuyPackageId logs the click and starts the store
 * purchase, and GetPricePackage shows the txtPack_Nightmare4 price.
 */
using UnityEngine;
using com.miralio.sdkminigame;

[CreateAssetMenuAttribute(menuName = "LevelOffer/PackNightmare4")]
public class PackNightmare4 : LevelOffer
{
    public override void BuyPackageId(string skuID)
    {
        if (SDKManager.instance != null)
        {
            SDKManager.instance.LogScreenGoogleAnalytics("Click Offer Nightmare Level 4");
        }
        InAppPurchaseController.instance.BuyPackage(skuID);
    }
    public override void GetPricePackage()
    {
        pricePackage = InAppPurchaseController.instance.txtPack_Nightmare4;
    }
    public override void ResultDailyOffer()
    {
        // Unlocks plane slot 4 and sets its level to 5, then calls MenuEventListener.CheckActive
        // only when a listener instance exists.
        Constants.SetLockPlane(4, 1);
        Constants.SetLevelPlane(4, 5);

        if (MenuEventListener.instance != null)
        {
            MenuEventListener.instance.CheckActive();
        }

        if (SDKManager.instance != null)
        {
            SDKManager.instance.LogPayMent(1, "Buy Offer Nightmare Level 4 Successful");
        }
    }
}
