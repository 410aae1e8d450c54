// Stand-in for Unity IAP's IStoreListener (Unity IAP is not available here).
namespace UnityEngine.Purchasing
{
	public interface IStoreListener
	{
		void OnInitialized (IStoreController controller, IExtensionProvider extensions);
		void OnInitializeFailed (InitializationFailureReason error);
		PurchaseProcessingResult ProcessPurchase (PurchaseEventArgs args);
		void OnPurchaseFailed (Product i, PurchaseFailureReason p);
	}
}
