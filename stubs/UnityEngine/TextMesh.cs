// Stand-in for Unity's TextMesh (engine not available here).
namespace UnityEngine
{
	public sealed class TextMesh : Component
	{
		public string text { get; set; }
	}
}
