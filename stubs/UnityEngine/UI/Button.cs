// Stand-in for Unity UI's Button (engine not available here): onClick.Invoke() is a click.
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public sealed class Button : UIBehaviour
	{
		public UnityEvent onClick { get; set; } = new UnityEvent ();
	}
}
