// Stand-in for Unity's Collider2D (engine not available here): no physics runs, a host may hand one to a trigger message.
namespace UnityEngine
{
	public class Collider2D : Behaviour
	{
	}
}
