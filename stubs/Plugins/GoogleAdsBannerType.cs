// Stand-in for the ads plug-in's banner sizes (the ads SDK is not available here).
public enum GoogleAdsBannerType
{
	SMART_BANNER
}
