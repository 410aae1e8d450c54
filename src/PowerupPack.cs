/*
 * Daily offer for consumable items. It starts the store purchase for the SKU without any analytics
 * call and shows the txtPricePowerUp price.
 */
using UnityEngine;

[CreateAssetMenuAttribute(menuName = "DailyOffer/PowerUp")]
public class PowerupPack : DailyOffer
{
    public override void BuyPackageId(string skuID)
    {
        InAppPurchaseController.instance.BuyPackage(skuID);
    }

    public override void GetPricePackage()
    {
        pricePackage = InAppPurchaseController.instance.txtPricePowerUp;
    }

    public override void ResultDailyOffer()
    {
        // Adds 20 each to rocket, support and shield, each read and saved separately, so 3 rockets
        // become 23.
        int rocket = Constants.GetRocket();
        rocket += 20;
        Constants.SetRocket(rocket);

        int support = Constants.GetSupport();
        support += 20;
        Constants.SetSupport(support);

        int shield = Constants.GetShield();
        shield += 20;
        Constants.SetShield(shield);
    }
}
