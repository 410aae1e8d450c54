// Stand-in for Unity's RuntimePlatform (engine not available here).
namespace UnityEngine
{
	public enum RuntimePlatform
	{
		OSXPlayer = 1,
		IPhonePlayer = 8,
		Android = 11
	}
}
