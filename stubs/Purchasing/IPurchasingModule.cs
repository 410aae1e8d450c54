// Stand-in for Unity IAP's IPurchasingModule (the store plug-in interface; Unity IAP is not available here).
namespace UnityEngine.Purchasing.Extension
{
	public interface IPurchasingModule
	{
	}
}
