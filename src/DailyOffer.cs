/*
 * Abstract asset for a daily offer: it holds the offer's id, SKU, texts and price, and each
 * subclass defines how the price is fetched, how the purchase starts and what the player is
 * granted.
 */
using UnityEngine;

public abstract class DailyOffer : ScriptableObject
{
    public int id;
    public string sku;
    public string namePackage;
    public string infoPackage;
    public string pricePackage;
    public abstract void GetPricePackage();
    public abstract void BuyPackageId(string skuID);
    public abstract void ResultDailyOffer();
}
