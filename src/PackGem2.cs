/*
 * Level offer bought through the store whose reward adds 280 crystals. CreateAssetMenuAttribute is
 * the same attribute as CreateAssetMenu.
 */
using com.miralio.sdkminigame;
using UnityEngine;

[CreateAssetMenuAttribute(menuName = "LevelOffer/PackGem2")]
public class PackGem2 : LevelOffer
{
    public override void BuyPackageId(string skuID)
    {
        if (SDKManager.instance != null)
        {
            SDKManager.instance.LogScreenGoogleAnalytics("Click Offer Gem 2");
        }

        InAppPurchaseController.instance.BuyPackage(skuID);
    }

    public override void GetPricePackage()
    {
        pricePackage = InAppPurchaseController.instance.txtPack_Gem2;
    }

    public override void ResultDailyOffer()
    {
        // Crystals are read, increased and written back, so each call of ResultDailyOffer adds
        // another 280.
        int gems = Constants.GetCrystal();
        gems = gems + 280;
        Constants.SetCrystal(gems);
        if (SDKManager.instance != null)
        {
            SDKManager.instance.LogPayMent(1, "Buy Offer Gem 2 Successful");
        }
    }
}
