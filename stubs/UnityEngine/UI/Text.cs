// Stand-in for Unity UI's Text (engine not available here).
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public sealed class Text : UIBehaviour
	{
		public string text { get; set; } = "";
		public Color color { get; set; } = Color.white;
	}
}
