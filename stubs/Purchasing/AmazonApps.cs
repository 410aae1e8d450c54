// Stand-in for Unity IAP's AmazonApps store name (Unity IAP is not available here).
namespace UnityEngine.Purchasing
{
	public class AmazonApps
	{
		public const string Name = "AmazonAppStore";
	}
}
