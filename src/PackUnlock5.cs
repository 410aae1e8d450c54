/*
 * Level offer that unlocks several planes at once. BuyPackageId logs the click and starts the
 * store purchase, and GetPricePackage shows the txtPack_Unlock5 price.
 */
using UnityEngine;
using com.miralio.sdkminigame;

[CreateAssetMenuAttribute(menuName = "LevelOffer/PackUnlock5")]
public class PackUnlock5 : LevelOffer
{
    public override void BuyPackageId(string skuID)
    {
        if (SDKManager.instance != null)
        {
            SDKManager.instance.LogScreenGoogleAnalytics("Click Offer Unlock 5 Spaceship");
        }
        InAppPurchaseController.instance.BuyPackage(skuID);
    }
    public override void GetPricePackage()
    {
        pricePackage = InAppPurchaseController.instance.txtPack_Unlock5;
    }
    public override void ResultDailyOffer()
    {
        // Unlocks plane slots 7, 8, 4, 9 and 3 and leaves their levels as they were. CheckActive
        // then runs only when a MenuEventListener instance exists, followed by the payment log.
        Constants.SetLockPlane(7, 1);
        Constants.SetLockPlane(8, 1);
        Constants.SetLockPlane(4, 1);
        Constants.SetLockPlane(9, 1);
        Constants.SetLockPlane(3, 1);

        if (MenuEventListener.instance != null)
        {
            MenuEventListener.instance.CheckActive();
        }

        if (SDKManager.instance != null)
        {
            SDKManager.instance.LogPayMent(1, "Buy Offer Unlock 5 Spaceship successful");
        }
    }
}
