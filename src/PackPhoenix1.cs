/*
 * Level offer for a plane that is paid with in-game gold instead of a store purchase.
 * GetPricePackage returns the fixed text "300000", and ResultDailyOffer unlocks the plane.
 */
using UnityEngine;
using com.miralio.sdkminigame;

[CreateAssetMenuAttribute(menuName = "LevelOffer/PackPhoenix1")]
public class PackPhoenix1 : LevelOffer
{
    public override void BuyPackageId(string skuID)
    {
        if (SDKManager.instance != null)
        {
            SDKManager.instance.LogScreenGoogleAnalytics("Click Offer Phoenix Level 1");
        }
        // Spends 300000 gold: with 350000 the balance becomes 50000 and
        // PopupOfferController.BuySuccessLevelOffer runs when an instance exists; with 299999 a
        // not-enough-gold dialog opens and nothing is deducted.
        if (Constants.GetGold() >= 300000)
        {
            int gold = Constants.GetGold() - 300000;
            Constants.SetGold(gold);

            if (PopupOfferController.instance != null)
                PopupOfferController.instance.BuySuccessLevelOffer();
        }
        else
        {
            DialogSocial.instance.ShowDialog("NOT ENOUGH GOLD!");
        }
    }
    public override void GetPricePackage()
    {
        pricePackage = "300000";
    }
    public override void ResultDailyOffer()
    {
        // Unlocks plane slot 10 and leaves its level unchanged.
        Constants.SetLockPlane(10, 1);

        if (MenuEventListener.instance != null)
        {
            MenuEventListener.instance.CheckActive();
        }

        if (SDKManager.instance != null)
        {
            SDKManager.instance.LogPayMent(1, "Buy Offer Phoenix Level 1 successful");
        }
    }
}
