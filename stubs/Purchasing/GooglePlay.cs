// Stand-in for Unity IAP's GooglePlay store name (Unity IAP is not available here).
namespace UnityEngine.Purchasing
{
	public class GooglePlay
	{
		public const string Name = "GooglePlay";
	}
}
