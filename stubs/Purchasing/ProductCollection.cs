// Stand-in for Unity IAP's ProductCollection (Unity IAP is not available here).
using System;

namespace UnityEngine.Purchasing
{
	public class ProductCollection
	{
		public Product[] all { get; private set; }

		internal ProductCollection (Product[] all)
		{
			this.all = all;
		}

		public Product WithID (string id)
		{
			return Array.Find (all, p => p.definition.id == id);
		}
	}
}
