// Stand-in for Unity IAP's IAppleExtensions (Unity IAP is not available here).
using System;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
	public interface IAppleExtensions
	{
		void RestoreTransactions (Action<bool> callback);
		Dictionary<string, string> GetIntroductoryPriceDictionary ();
	}
}
