/*
 * Level offer for a gold pack. BuyPackageId logs the click and starts the store purchase,
 * GetPricePackage reads the price from txtPack_Gold5, and ResultDailyOffer pays out the gold.
 */
using UnityEngine;
using com.miralio.sdkminigame;

[CreateAssetMenuAttribute(menuName = "LevelOffer/PackGold4")]
public class PackGold4 : LevelOffer
{
    public override void BuyPackageId(string skuID)
    {
        if (SDKManager.instance != null)
        {
            SDKManager.instance.LogScreenGoogleAnalytics("Click Offer Gold 4");
        }
        InAppPurchaseController.instance.BuyPackage(skuID);
    }
    public override void GetPricePackage()
    {
        pricePackage = InAppPurchaseController.instance.txtPack_Gold5;
    }
    public override void ResultDailyOffer()
    {
        // Adds 100000 to the saved gold, so 5000 becomes 105000, before logging the payment.
        int gold = Constants.GetGold();
        gold += 100000;
        Constants.SetGold(gold);

        if (SDKManager.instance != null)
        {
            SDKManager.instance.LogPayMent(1, "Buy Offer Gold 4 Successful");
        }
    }
}
