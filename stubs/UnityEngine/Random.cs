// Stand-in for Unity's Random (engine not available here).
using System;

namespace UnityEngine
{
	public static class Random
	{
		static System.Random generator = new System.Random ();

		public static void InitState (int seed) => generator = new System.Random (seed);

		// The top is left out for ints, as Unity's is.
		public static int Range (int minInclusive, int maxExclusive) => maxExclusive <= minInclusive ? minInclusive : generator.Next (minInclusive, maxExclusive);

		public static float Range (float minInclusive, float maxInclusive) => minInclusive + (float)generator.NextDouble () * (maxInclusive - minInclusive);

		public static Vector3 insideUnitSphere {
			get {
				while (true) {
					var p = new Vector3 (Range (-1f, 1f), Range (-1f, 1f), Range (-1f, 1f));
					if (p.x * p.x + p.y * p.y + p.z * p.z <= 1) return p;
				}
			}
		}
	}
}
