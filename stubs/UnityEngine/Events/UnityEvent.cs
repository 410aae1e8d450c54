// Stand-in for Unity's UnityEvent (engine not available here).
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public class UnityEvent
	{
		readonly List<UnityAction> listeners = new List<UnityAction> ();

		public void AddListener (UnityAction call) => listeners.Add (call);

		public void RemoveAllListeners () => listeners.Clear ();

		public void Invoke ()
		{
			foreach (UnityAction call in listeners.ToArray ()) call ();
		}
	}
}
