/*
 * Level offer for a gold pack. BuyPackageId logs the click and passes the SKU to
 * InAppPurchaseController, GetPricePackage copies the txtPack_Gold1 price text, and
 * ResultDailyOffer grants the reward.
 */
using UnityEngine;
using com.miralio.sdkminigame;

[CreateAssetMenu(menuName = "LevelOffer/PackGold1")]
public class PackGold1 : LevelOffer
{
    public override void BuyPackageId(string skuID)
    {
        if (SDKManager.instance != null)
        {
            SDKManager.instance.LogScreenGoogleAnalytics("Click Offer Gold 1");
        }
        InAppPurchaseController.instance.BuyPackage(skuID);
    }
    public override void GetPricePackage()
    {
        pricePackage = InAppPurchaseController.instance.txtPack_Gold1;
    }
    public override void ResultDailyOffer()
    {
        // Adds to the saved total instead of replacing it: 5000 saved gold becomes 15000.
        int gold = Constants.GetGold();
        gold += 10000;
        Constants.SetGold(gold);

        if (SDKManager.instance != null)
        {
            SDKManager.instance.LogPayMent(1, "Buy Offer Gold 1 successful");
        }
    }
}
