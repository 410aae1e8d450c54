/*
 * Daily offer bought through the store; its reward unlocks planes and records the purchase under a
 * PlayerPrefs key.
 */
using UnityEngine;

[CreateAssetMenu(menuName = "DailyOffer/InvinviblePack")]
public class InvinviblePack : DailyOffer
{
    public override void BuyPackageId(string skuID)
    {
        InAppPurchaseController.instance.BuyPackage(skuID);
    }

    public override void GetPricePackage()
    {
        pricePackage = InAppPurchaseController.instance.txtPriceInvinible;
    }

    //Unlock all plane
    public override void ResultDailyOffer()
    {
        // The loop starts at 1, so it sets indexes 1 through 11 and leaves plane 0 unchanged.
        for(int i = 1; i< 12; i++)
        {
            Constants.SetLockPlane(i, 1);
        }
		PlayerPrefs.SetInt ("Check purchase unlock all", 1);
	
    }
}
