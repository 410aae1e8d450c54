// Stand-in for Unity IAP's IStoreController (Unity IAP is not available here).
namespace UnityEngine.Purchasing
{
	public interface IStoreController
	{
		ProductCollection products { get; }
		void InitiatePurchase (Product product);
	}
}
