/*
 * Daily offer bought through the store controller's BuyPackage; its price text is read from
 * InAppPurchaseController.
 */
using UnityEngine;

[CreateAssetMenu(menuName = "DailyOffer/GoldMine")]
public class GoldMinePack : DailyOffer
{
    public override void BuyPackageId(string skuID)
    {
        // This grants nothing by itself; the reward is granted by ResultDailyOffer.
        InAppPurchaseController.instance.BuyPackage(skuID);
    }

    public override void GetPricePackage()
    {
        pricePackage = InAppPurchaseController.instance.txtPriceGoldMine;
    }

    //add more 50.000 gold + 20 shield to player
    public override void ResultDailyOffer()
    {
        int gold = Constants.GetGold();
        gold += 50000;
        Constants.SetGold(gold);

        int shield = Constants.GetShield();
        shield += 20;
        Constants.SetShield(shield);
    }

}
