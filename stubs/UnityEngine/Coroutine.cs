// Stand-in for Unity's Coroutine (engine not available here).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Coroutine
	{
		internal readonly MonoBehaviour owner;
		readonly Stack<IEnumerator> stack = new Stack<IEnumerator> ();
		internal bool done;
		internal int frame;
		double resumeAt;
		Coroutine waitFor;

		internal Coroutine (MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			stack.Push (routine);
		}

		internal bool Ready => !done && frame != EngineHost.frame && EngineHost.time >= resumeAt - 1e-6 && (waitFor == null || waitFor.done);

		// Runs the routine until its next yield: null and unknown yields wait a frame, WaitForSeconds waits game time,
		// a nested IEnumerator runs at once inside this one, a Coroutine is waited for until it ends.
		internal void Advance ()
		{
			frame = EngineHost.frame;
			waitFor = null;
			while (!done) {
				if (owner.destroyed) { done = true; return; }
				IEnumerator top = stack.Peek ();
				if (!top.MoveNext ()) {
					stack.Pop ();
					if (stack.Count > 0) continue;
					done = true;
					// A routine waiting on this one goes on at once, as in Unity.
					foreach (Coroutine co in EngineHost.coroutines.ToArray ())
						if (co.waitFor == this && !co.done) co.Advance ();
					return;
				}
				object y = top.Current;
				if (y is IEnumerator nested) { stack.Push (nested); continue; }
				if (y is Coroutine other) {
					if (other.done) continue;
					waitFor = other;
				}
				if (y is WaitForSeconds w) resumeAt = EngineHost.time + w.seconds;
				return;
			}
		}
	}
}
