// Stand-in for Unity's ExecuteInEditMode attribute (engine not available here).
using System;

namespace UnityEngine
{
	public sealed class ExecuteInEditMode : Attribute
	{
	}
}
