// Stand-in for Unity's HideInInspector attribute (engine not available here).
using System;

namespace UnityEngine
{
	public sealed class HideInInspector : Attribute
	{
	}
}
