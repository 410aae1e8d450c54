// Stand-in for Unity's MonoBehaviour (engine not available here).
using System.Collections;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started, onEnableSent;

		public Coroutine StartCoroutine (IEnumerator routine)
		{
			if (!gameObject.activeInHierarchy) {
				Debug.Log ("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
				return null;
			}
			var co = new Coroutine (this, routine);
			EngineHost.coroutines.Add (co);
			co.Advance ();
			return co;
		}
	}
}
