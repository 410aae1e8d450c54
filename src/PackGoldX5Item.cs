/*
 * Level offer that sells gold together with consumable items. Buying logs an analytics click and
 * starts the store purchase for the SKU, the price comes from txtPack_Gold_x5Item, and
 * ResultDailyOffer pays out the rewards.
 */
using UnityEngine;
using com.miralio.sdkminigame;

[CreateAssetMenuAttribute(menuName = "LevelOffer/PackGoldX5Item")]
public class PackGoldX5Item : LevelOffer
{
    public override void BuyPackageId(string skuID)
    {
        if (SDKManager.instance != null)
        {
            SDKManager.instance.LogScreenGoogleAnalytics("Click Offer Gold + x5 Item");
        }
        InAppPurchaseController.instance.BuyPackage(skuID);
    }
    public override void GetPricePackage()
    {
        pricePackage = InAppPurchaseController.instance.txtPack_Gold_x5Item;
    }
    public override void ResultDailyOffer()
    {
        // Each value is read, increased and saved on its own: 25000 gold, plus 5 each of rocket,
        // support and shield, so 3 rockets become 8.
        int gold = Constants.GetGold();
        gold += 25000;
        Constants.SetGold(gold);

        int rocket = Constants.GetRocket();
        rocket += 5;
        Constants.SetRocket(rocket);

        int support = Constants.GetSupport();
        support += 5;
        Constants.SetSupport(support);

        int shield = Constants.GetShield();
        shield += 5;
        Constants.SetShield(shield);

        if (SDKManager.instance != null)
        {
            SDKManager.instance.LogPayMent(1, "Buy Offer Gold + x5 Item Successful");
        }
    }
}
