/*
 * Level offer for a gold pack. The click is logged and the SKU is bought through
 * InAppPurchaseController, the price text comes from txtPack_Gold5, and ResultDailyOffer credits
 * the gold.
 */
using UnityEngine;
using com.miralio.sdkminigame;

[CreateAssetMenuAttribute(menuName = "LevelOffer/PackGold5")]
public class PackGold5 : LevelOffer
{
    public override void BuyPackageId(string skuID)
    {
        if (SDKManager.instance != null)
        {
            SDKManager.instance.LogScreenGoogleAnalytics("Click Offer Gold 5");
        }
        InAppPurchaseController.instance.BuyPackage(skuID);
    }
    public override void GetPricePackage()
    {
        pricePackage = InAppPurchaseController.instance.txtPack_Gold5;
    }
    public override void ResultDailyOffer()
    {
        // Credits 250000 to the saved gold, so 5000 becomes 255000, before the payment log.
        int gold = Constants.GetGold();
        gold += 250000;
        Constants.SetGold(gold);

        if (SDKManager.instance != null)
        {
            SDKManager.instance.LogPayMent(1, "Buy Offer Gold 5 spaceship successful");
        }
    }
}
