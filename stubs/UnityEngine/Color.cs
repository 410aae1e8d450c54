// Stand-in for Unity's Color (engine not available here).
namespace UnityEngine
{
	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color white => new Color (1, 1, 1, 1);
	}
}
