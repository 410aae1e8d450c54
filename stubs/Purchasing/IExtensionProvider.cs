// Stand-in for Unity IAP's IExtensionProvider (Unity IAP is not available here).
namespace UnityEngine.Purchasing
{
	public interface IExtensionProvider
	{
		T GetExtension<T> ();
	}
}
