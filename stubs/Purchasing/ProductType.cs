// Stand-in for Unity IAP's ProductType (Unity IAP is not available here).
namespace UnityEngine.Purchasing
{
	public enum ProductType
	{
		Consumable,
		NonConsumable,
		Subscription
	}
}
