// Stand-in for Unity's Renderer (engine not available here).
namespace UnityEngine
{
	public class Renderer : Component
	{
		Material shared;

		public Material sharedMaterial => shared ??= new Material ();
	}
}
