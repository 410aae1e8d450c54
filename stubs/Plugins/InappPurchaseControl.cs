// Stand-in for the purchase plug-in (the store SDK is not available here): nothing is ever paid.
public class InappPurchaseControl
{
	IInappPurchaseCallback listener;

	public void SetListenser (IInappPurchaseCallback callback)
	{
		listener = callback;
	}

	/// <summary>
	/// Answers INAPP_BUY_FAILED with the product id before returning.
	/// </summary>
	public void BuyProductID (string productId)
	{
		if (listener != null) {
			listener.OnInappPurchaseCallback (InappPurchaseCallbackType.INAPP_BUY_FAILED, productId);
		}
	}
}
