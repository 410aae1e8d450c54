// Stand-in for Unity's Rigidbody2D (engine not available here): no physics, it keeps the velocity it is given.
namespace UnityEngine
{
	public sealed class Rigidbody2D : Component
	{
		public Vector2 velocity { get; set; }
	}
}
