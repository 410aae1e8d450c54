// Stand-in for Unity's SerializeField attribute (engine not available here).
using System;

namespace UnityEngine
{
	public sealed class SerializeField : Attribute
	{
	}
}
