/*
 * Level offer for an upgraded plane. BuyPackageId logs the click and starts the store purchase,
 * and GetPricePackage reads the txtPack_Thunder8 price.
 */
using UnityEngine;
using com.miralio.sdkminigame;

[CreateAssetMenuAttribute(menuName = "LevelOffer/PackThunder8")]
public class PackThunder8 : LevelOffer
{
    public override void BuyPackageId(string skuID)
    {
        if (SDKManager.instance != null)
        {
            SDKManager.instance.LogScreenGoogleAnalytics("Click Offer Thunder Level 7");
        }
        InAppPurchaseController.instance.BuyPackage(skuID);
    }
    public override void GetPricePackage()
    {
        pricePackage = InAppPurchaseController.instance.txtPack_Thunder8;
    }
    public override void ResultDailyOffer()
    {
        // Unlocks plane slot 5 and sets its level to 7, matching the level 7 used in both
        // analytics messages, then lets an existing MenuEventListener run CheckActive.
        Constants.SetLockPlane(5, 1);
        Constants.SetLevelPlane(5, 7);

        if (MenuEventListener.instance != null)
        {
            MenuEventListener.instance.CheckActive();
        }

        if (SDKManager.instance != null)
        {
            SDKManager.instance.LogPayMent(1, "Buy Offer Thunder Level 7 successful");
        }
    }
}
