// Stand-in for Unity IAP's AppleAppStore store name (Unity IAP is not available here).
namespace UnityEngine.Purchasing
{
	public class AppleAppStore
	{
		public const string Name = "AppleAppStore";
	}
}
