// Stand-in for the purchase plug-in's callback kinds (the store SDK is not available here).
public enum InappPurchaseCallbackType
{
	INAPP_BUY_SUCCESS,
	INAPP_BUY_FAILED,
	INAPP_INIT_SUCCESS,
	INAPP_INIT_FAILED
}
