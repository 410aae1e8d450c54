// Stand-in for Unity's Header attribute (engine not available here).
using System;

namespace UnityEngine
{
	public sealed class HeaderAttribute : Attribute
	{
		public HeaderAttribute (string header) { }
	}
}
