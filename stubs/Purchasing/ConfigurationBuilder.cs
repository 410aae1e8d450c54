// Stand-in for Unity IAP's ConfigurationBuilder (Unity IAP is not available here).
using System.Collections.Generic;
using UnityEngine.Purchasing.Extension;

namespace UnityEngine.Purchasing
{
	public class ConfigurationBuilder
	{
		internal readonly List<ProductDefinition> products = new List<ProductDefinition> ();

		public static ConfigurationBuilder Instance (IPurchasingModule module)
		{
			return new ConfigurationBuilder ();
		}

		public ConfigurationBuilder AddProduct (string id, ProductType type)
		{
			products.Add (new ProductDefinition (id, type));
			return this;
		}
	}
}
