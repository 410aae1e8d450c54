// Stand-in for Unity IAP's PurchaseProcessingResult (Unity IAP is not available here).
namespace UnityEngine.Purchasing
{
	public enum PurchaseProcessingResult
	{
		Complete
	}
}
