// Stand-in for the ads plug-in's listener interface (the ads SDK is not available here).
public interface IGoogleAdsCallback
{
	void OnGoogleAdsCallback (GoogleAdsCallbackType type, double value);
}
