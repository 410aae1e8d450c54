// Stand-in for Unity's Debug (engine not available here): logs go to the console.
using System;

namespace UnityEngine
{
	public static class Debug
	{
		public static void Log (object message) => Console.WriteLine (message);
	}
}
