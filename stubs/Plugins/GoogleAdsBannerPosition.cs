// Stand-in for the ads plug-in's banner positions (the ads SDK is not available here).
public enum GoogleAdsBannerPosition
{
	CENTER_TOP
}
