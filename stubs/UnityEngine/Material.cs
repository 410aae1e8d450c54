// Stand-in for Unity's Material (engine not available here): it remembers texture offsets by name.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Material : Object
	{
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2> ();

		public void SetTextureOffset (string name, Vector2 value) => offsets [name] = value;

		public Vector2 GetTextureOffset (string name) => offsets.TryGetValue (name, out Vector2 v) ? v : Vector2.zero;
	}
}
