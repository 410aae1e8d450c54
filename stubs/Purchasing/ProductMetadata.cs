// Stand-in for Unity IAP's ProductMetadata (Unity IAP is not available here).
namespace UnityEngine.Purchasing
{
	public class ProductMetadata
	{
		public string localizedPriceString { get; private set; }

		internal ProductMetadata (string localizedPriceString)
		{
			this.localizedPriceString = localizedPriceString;
		}
	}
}
