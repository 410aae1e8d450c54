// Stand-in for the purchase plug-in's listener interface (the store SDK is not available here).
public interface IInappPurchaseCallback
{
	void OnInappPurchaseCallback (InappPurchaseCallbackType type, string value);
}
