// Stand-in for Unity's CreateAssetMenu attribute (engine not available here).
using System;

namespace UnityEngine
{
	public sealed class CreateAssetMenuAttribute : Attribute
	{
		public string menuName { get; set; }
	}
}
