/*
 * Level offer that sells a gold multiplier. BuyPackageId logs the click and starts the purchase,
 * GetPricePackage shows the txtPack_x2Gold price, and ResultDailyOffer saves the flag value 1
 * through Constants.SetX2Gold.
 */
using UnityEngine;
using com.miralio.sdkminigame;

[CreateAssetMenuAttribute(menuName = "LevelOffer/PackX2Gold")]
public class PackX2Gold : LevelOffer
{
    public override void BuyPackageId(string skuID)
    {
        if (SDKManager.instance != null)
        {
            SDKManager.instance.LogScreenGoogleAnalytics("Click Offer X2 Gold");
        }
        InAppPurchaseController.instance.BuyPackage(skuID);
    }
    public override void GetPricePackage()
    {
        pricePackage = InAppPurchaseController.instance.txtPack_x2Gold;
    }
    public override void ResultDailyOffer()
    {
        Constants.SetX2Gold(1);

        if (SDKManager.instance != null)
        {
            SDKManager.instance.LogPayMent(1, "Buy Offer X2 Gold Successful");
        }
    }
}
