// Stand-in for Unity IAP's PurchaseFailureReason (Unity IAP is not available here).
namespace UnityEngine.Purchasing
{
	public enum PurchaseFailureReason
	{
		UserCancelled
	}
}
