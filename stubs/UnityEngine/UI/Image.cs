// Stand-in for Unity UI's Image (engine not available here).
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public sealed class Image : UIBehaviour
	{
		public Sprite sprite { get; set; }
		public Color color { get; set; } = Color.white;
	}
}
