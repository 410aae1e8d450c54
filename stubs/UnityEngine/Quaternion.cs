// Stand-in for Unity's Quaternion (engine not available here); Euler angles in Unity's order (z, then x, then y).
using System;

namespace UnityEngine
{
	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion identity => new Quaternion (0, 0, 0, 1);

		public static Quaternion Euler (Vector3 euler)
		{
			double h = Math.PI / 360;
			var qx = new Quaternion ((float)Math.Sin (euler.x * h), 0, 0, (float)Math.Cos (euler.x * h));
			var qy = new Quaternion (0, (float)Math.Sin (euler.y * h), 0, (float)Math.Cos (euler.y * h));
			var qz = new Quaternion (0, 0, (float)Math.Sin (euler.z * h), (float)Math.Cos (euler.z * h));
			return qy * qx * qz;
		}

		public Vector3 eulerAngles {
			get {
				double sx = -2 * (y * z - w * x);
				double ax = Math.Asin (Math.Clamp (sx, -1, 1));
				double ay = Math.Atan2 (2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
				double az = Math.Atan2 (2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
				return new Vector3 (Degrees (ax), Degrees (ay), Degrees (az));
			}
		}

		static float Degrees (double radians)
		{
			double d = radians * 180 / Math.PI % 360;
			return (float)(d < 0 ? d + 360 : d);
		}

		public static Quaternion Inverse (Quaternion q) => new Quaternion (-q.x, -q.y, -q.z, q.w);

		public static Quaternion operator * (Quaternion a, Quaternion b) => new Quaternion (
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
			a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

		public static Vector3 operator * (Quaternion q, Vector3 v)
		{
			// v + 2w(u x v) + 2u x (u x v), u = (x, y, z)
			float cx = q.y * v.z - q.z * v.y, cy = q.z * v.x - q.x * v.z, cz = q.x * v.y - q.y * v.x;
			return new Vector3 (
				v.x + 2 * (q.w * cx + q.y * cz - q.z * cy),
				v.y + 2 * (q.w * cy + q.z * cx - q.x * cz),
				v.z + 2 * (q.w * cz + q.x * cy - q.y * cx));
		}
	}
}
