// Stand-in for Unity IAP's subscription Result (Unity IAP is not available here).
namespace UnityEngine.Purchasing
{
	public enum Result
	{
		True,
		False
	}
}
