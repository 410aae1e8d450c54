// Stand-in for Unity's Sprite (engine not available here): a named image with no pixels.
namespace UnityEngine
{
	public sealed class Sprite : Object
	{
		internal Sprite () { }
	}
}
