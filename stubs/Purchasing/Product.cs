// Stand-in for Unity IAP's Product (Unity IAP is not available here).
using System.Text.RegularExpressions;

namespace UnityEngine.Purchasing
{
	public class Product
	{
		public ProductDefinition definition { get; private set; }
		public ProductMetadata metadata { get; private set; }
		public bool availableToPurchase { get { return true; } }
		public string receipt { get; internal set; }
		public bool hasReceipt { get { return !string.IsNullOrEmpty (receipt); } }

		/// <summary>
		/// The price is read from the id's trailing "_N.NN" (e.g. "key_90crystals_2.99" costs "$2.99"); other ids cost "$0.99".
		/// </summary>
		internal Product (ProductDefinition definition)
		{
			this.definition = definition;
			Match m = Regex.Match (definition.id, @"_(\d+\.\d\d)$");
			metadata = new ProductMetadata ("$" + (m.Success ? m.Groups [1].Value : "0.99"));
		}
	}
}
