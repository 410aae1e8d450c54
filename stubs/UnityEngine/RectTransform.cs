// Stand-in for Unity's RectTransform (engine not available here).
namespace UnityEngine
{
	public sealed class RectTransform : Transform
	{
		public Vector2 anchoredPosition { get; set; }
	}
}
