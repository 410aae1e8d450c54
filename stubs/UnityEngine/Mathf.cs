// Stand-in for Unity's Mathf (engine not available here).
using System;

namespace UnityEngine
{
	public static class Mathf
	{
		public static int Abs (int value) => Math.Abs (value);
		public static int Max (int a, int b) => Math.Max (a, b);
		public static int Min (int a, int b) => Math.Min (a, b);
		public static float Repeat (float t, float length) => Math.Clamp (t - (float)Math.Floor (t / length) * length, 0f, length);
	}
}
