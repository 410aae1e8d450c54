/*
 * Level offer that can be bought once. It starts a store purchase for the SKU and shows the
 * txtOneTimePurchase price; ResultDailyOffer grants several rewards, hides the offer popup and
 * records the purchase.
 */
using UnityEngine;
using com.miralio.sdkminigame;

[CreateAssetMenuAttribute(menuName = "LevelOffer/PackOneTimePurchase")]
public class PackOneTimePurchase : LevelOffer
{
    public override void BuyPackageId(string skuID)
    {
        if (SDKManager.instance != null)
        {
            SDKManager.instance.LogScreenGoogleAnalytics("Click Offer One Time Purchase");
        }
        InAppPurchaseController.instance.BuyPackage(skuID);
    }
    public override void GetPricePackage()
    {
        pricePackage = InAppPurchaseController.instance.txtOneTimePurchase;
    }
    public override void ResultDailyOffer()
    {
        int gold = Constants.GetGold();
        gold += 10000;
        Constants.SetGold(gold);
        // The new gold and rocket totals are also copied into Constants.lastCoin and
        // Constants.totalRocketClick, so a balance of 500 gold is saved as 10500 in both places.
        Constants.lastCoin.Value = gold;

        int rocket = Constants.GetRocket();
        rocket += 10;
        Constants.SetRocket(rocket);
        Constants.totalRocketClick.Value = rocket;

        // Adds 200 to the card count stored for plane 5.
        int level = Constants.GetCardCollectPlane(5);
        level += 200;
        Constants.SetCardCollectPlane(5, level);

        if (MenuEventListener.instance != null)
        {
            MenuEventListener.instance.CheckItemContent();
        }

        if (UIItemControl.instance != null)
        {
            UIItemControl.instance.popUpOneTimePurchase.SetActive(false);
        }

        // Saves the flag 1 to record the purchase; this happens after the popup is hidden and
        // before the payment is logged.
        Constants.SetOneTimePurchase(1);

        if (SDKManager.instance != null)
        {
            SDKManager.instance.LogPayMent(1, "Buy Offer One Time Purchase Successful");
        }
    }
}
