/*
 * Level offer paid with 200000 in-game gold instead of through the store. A successful buy is
 * reported to PopupOfferController. Otherwise the offer closes and a not-enough-gold popup
 * appears. ResultDailyOffer unlocks plane 11 and logs the payment.
 */
using com.miralio.sdkminigame;
using UnityEngine;

[CreateAssetMenu(menuName = "LevelOffer/PackDark1")]
public class PackDark1 : LevelOffer
{
    public override void BuyPackageId(string skuID)
    {
        if (SDKManager.instance != null)
        {
            SDKManager.instance.LogScreenGoogleAnalytics("Click Offer Dark Buster Level 1");
        }

        // The cost appears here, on the next line and in GetPricePackage, so all three must change
        // together.
        if (Constants.GetGold() >= 200000)
        {
            int gold = Constants.GetGold() - 200000;
            Constants.SetGold(gold);

            // Buy success
            if (PopupOfferController.instance!=null)
            {
                PopupOfferController.instance.BuySuccessLevelOffer();
            }
        }
        else
        {
            // Unlike the other singletons used here, SocialController.instance is called without a
            // null check.
            SocialController.instance.uiLevelOffer.CloseOffer();
            PopupManager.instance.ShowPopup("MESSAGE","You not enough gold to buy this package!\nBUY MORE?",TYPE_POPUP.NOT_ENOUGH_GOLD);
        }
    }

    public override void GetPricePackage()
    {
        pricePackage = "200000";
    }

    public override void ResultDailyOffer()
    {
        // This only unlocks plane 11; PackDark8 also sets its level.
        Constants.SetLockPlane(11, 1);
        if(MenuEventListener.instance!=null)
        {
            MenuEventListener.instance.CheckActive();
        }
        if (SDKManager.instance != null)
        {
            SDKManager.instance.LogPayMent(1, "Buy Offer Dark Buster Level 1 Successful");
        }
    }
}
