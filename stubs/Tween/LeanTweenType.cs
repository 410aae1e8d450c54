// Stand-in for LeanTween's LeanTweenType (LeanTween is not available here).
public enum LeanTweenType
{
	linear,
	easeInOutElastic
}
