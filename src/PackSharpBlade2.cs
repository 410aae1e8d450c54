/*
 * Level offer that sells an upgraded plane. The click is logged and the SKU is bought through
 * InAppPurchaseController, and the price comes from txtPack_SharpBlade2.
 */
using UnityEngine;
using com.miralio.sdkminigame;

[CreateAssetMenuAttribute(menuName = "LevelOffer/PackSharpBlade2")]
public class PackSharpBlade2 : LevelOffer
{
    public override void BuyPackageId(string skuID)
    {
        if (SDKManager.instance != null)
        {
            SDKManager.instance.LogScreenGoogleAnalytics("Click Offer SharpBlade Level 2");
        }
        InAppPurchaseController.instance.BuyPackage(skuID);
    }
    public override void GetPricePackage()
    {
        pricePackage = InAppPurchaseController.instance.txtPack_SharpBlade2;
    }
    public override void ResultDailyOffer()
    {
        // Unlocks plane slot 2 and sets its level to 2, then lets an existing MenuEventListener
        // run CheckActive before the payment is logged.
        Constants.SetLockPlane(2, 1);
        Constants.SetLevelPlane(2, 2);

        if (MenuEventListener.instance != null)
        {
            MenuEventListener.instance.CheckActive();
        }

        if (SDKManager.instance != null)
        {
            SDKManager.instance.LogPayMent(1, "Buy Offer SharpBlade Level 2 successful");
        }
    }
}
