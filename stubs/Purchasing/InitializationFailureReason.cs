// Stand-in for Unity IAP's InitializationFailureReason (Unity IAP is not available here; initialization never fails).
namespace UnityEngine.Purchasing
{
	public enum InitializationFailureReason
	{
	}
}
