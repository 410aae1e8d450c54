// Stand-in for Unity IAP's MiniJson (Unity IAP is not available here); the parsing is Newtonsoft.Json's.
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace UnityEngine.Purchasing
{
	public static class MiniJson
	{
		/// <summary>
		/// Objects become Dictionary&lt;string, object&gt;, arrays List&lt;object&gt;, numbers long or double;
		/// text that is not JSON gives null.
		/// </summary>
		public static object JsonDecode (string json)
		{
			if (json == null) {
				return null;
			}
			try {
				using (JsonTextReader reader = new JsonTextReader (new StringReader (json)) { DateParseHandling = DateParseHandling.None }) {
					return Plain (JToken.ReadFrom (reader));
				}
			} catch (JsonException) {
				return null;
			}
		}

		static object Plain (JToken token)
		{
			switch (token.Type) {
			case JTokenType.Object:
				return ((JObject)token).Properties ().ToDictionary (p => p.Name, p => Plain (p.Value));
			case JTokenType.Array:
				return token.Select (Plain).ToList ();
			default:
				return ((JValue)token).Value;
			}
		}
	}
}
