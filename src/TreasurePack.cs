/*
 * Daily offer that starts the store purchase without analytics and shows the txtPriceTreasure
 * price.
 */
using UnityEngine;

[CreateAssetMenuAttribute(menuName = "DailyOffer/TreasurePack")]
public class TreasurePack : DailyOffer
{
    public override void BuyPackageId(string skuID)
    {
        InAppPurchaseController.instance.BuyPackage(skuID);
    }

    public override void GetPricePackage()
    {
        pricePackage = InAppPurchaseController.instance.txtPriceTreasure;
    }

    public override void ResultDailyOffer()
    {
        // Adds 10000 gold and 200 crystals, each saved separately, so 5000 gold becomes 15000.
        int gold = Constants.GetGold();
        gold += 10000;
        Constants.SetGold(gold);

        int crystals = Constants.GetCrystal();
        crystals += 200;
        Constants.SetCrystal(crystals);
    }
}
