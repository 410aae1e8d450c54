// Stand-in for Unity IAP's IGooglePlayStoreExtensions (Unity IAP is not available here).
namespace UnityEngine.Purchasing
{
	public interface IGooglePlayStoreExtensions
	{
	}
}
