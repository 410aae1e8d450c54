// Stand-in for Unity IAP's MacAppStore store name (Unity IAP is not available here).
namespace UnityEngine.Purchasing
{
	public class MacAppStore
	{
		public const string Name = "MacAppStore";
	}
}
