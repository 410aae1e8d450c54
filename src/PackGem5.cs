/*
 * Level offer bought through the store whose reward adds 870 crystals and logs the payment when
 * the SDK is present.
 */
using com.miralio.sdkminigame;
using UnityEngine;

[CreateAssetMenu(menuName = "LevelOffer/PackGem5")]
public class PackGem5 : LevelOffer
{
    public override void BuyPackageId(string skuID)
    {
        if (SDKManager.instance != null)
        {
            SDKManager.instance.LogScreenGoogleAnalytics("Click Offer Gem 5");
        }

        InAppPurchaseController.instance.BuyPackage(skuID);
    }

    public override void GetPricePackage()
    {
        pricePackage = InAppPurchaseController.instance.txtPack_Gem5;
    }

    public override void ResultDailyOffer()
    {
        // Each call adds another 870 on top of the current crystal count.
        int gems = Constants.GetCrystal();
        gems = gems + 870;
        Constants.SetCrystal(gems);
        if (SDKManager.instance != null)
        {
            SDKManager.instance.LogPayMent(1, "Buy Offer Gem 5 successful");
        }
    }

}
