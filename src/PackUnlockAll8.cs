/*
 * Level offer that unlocks five planes and upgrades them. The click is logged and the SKU is
 * bought through InAppPurchaseController, and the price comes from txtPack_UnlockAll8.
 */
using UnityEngine;
using com.miralio.sdkminigame;

[CreateAssetMenuAttribute(menuName = "LevelOffer/PackUnlockAll8")]
public class PackUnlockAll8 : LevelOffer
{
    public override void BuyPackageId(string skuID)
    {
        if (SDKManager.instance != null)
        {
            SDKManager.instance.LogScreenGoogleAnalytics("Click Offer Unlock All");
        }
        InAppPurchaseController.instance.BuyPackage(skuID);
    }
    public override void GetPricePackage()
    {
        pricePackage = InAppPurchaseController.instance.txtPack_UnlockAll8;
    }
    public override void ResultDailyOffer()
    {
        // Uses the same five slots as PackUnlock5 (7, 8, 4, 9, 3): each is unlocked and then set
        // to level 8, replacing any level it had before. A MenuEventListener refresh follows when
        // an instance exists.
        Constants.SetLockPlane(7, 1);
        Constants.SetLockPlane(8, 1);
        Constants.SetLockPlane(4, 1);
        Constants.SetLockPlane(9, 1);
        Constants.SetLockPlane(3, 1);

        Constants.SetLevelPlane(7, 8);
        Constants.SetLevelPlane(8, 8);
        Constants.SetLevelPlane(4, 8);
        Constants.SetLevelPlane(9, 8);
        Constants.SetLevelPlane(3, 8);

        if (MenuEventListener.instance != null)
        {
            MenuEventListener.instance.CheckActive();
        }

        if (SDKManager.instance != null)
        {
            SDKManager.instance.LogPayMent(1, "Buy Offer Unlock All Successful");
        }
    }
}
