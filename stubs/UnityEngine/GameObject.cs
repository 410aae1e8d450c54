// Stand-in for Unity's GameObject (engine not available here).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		bool active = true;

		public Transform transform { get; }
		public string tag { get; set; } = "Untagged";

		/// <summary>
		/// Unity gives a new object a plain Transform, but here it is always a RectTransform.
		/// </summary>
		public GameObject (string name)
		{
			this.name = name;
			// Every object holds a RectTransform, so a script asking for one finds it.
			transform = new RectTransform ();
			transform.gameObject = this;
			components.Add (transform);
			EngineHost.objects.Add (this);
		}

		public bool activeSelf => active;

		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public bool CompareTag (string tag) => this.tag == tag;

		public T AddComponent<T> () where T : Component => (T)AddComponent (typeof (T));

		public Component AddComponent (Type type)
		{
			Component c = (Component)Activator.CreateInstance (type, true);
			c.gameObject = this;
			components.Add (c);
			if (c is MonoBehaviour mb) {
				EngineHost.behaviours.Add (mb);
				if (activeInHierarchy) EngineHost.Activate (mb);
			}
			return c;
		}

		public T GetComponent<T> ()
		{
			object c = GetComponent (typeof (T));
			return c == null ? default : (T)c;
		}

		/// <summary>
		/// Unity returns null when no component matches; this stub instead adds a missing concrete
		/// engine component and returns it.
		/// </summary>
		public Component GetComponent (Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType (c)) return c;
			// The scene would have held an engine component a script asks for; project scripts are never made up.
			if (typeof (Component).IsAssignableFrom (type) && type.Assembly == typeof (GameObject).Assembly && !type.IsAbstract)
				return AddComponent (type);
			return null;
		}

		public void SetActive (bool value)
		{
			if (active == value) return;
			var before = new List<(GameObject go, bool was)> ();
			transform.Visit (t => before.Add ((t.gameObject, t.gameObject.activeInHierarchy)));
			active = value;
			foreach (var (go, was) in before) {
				if (go.activeInHierarchy == was) continue;
				foreach (Component c in go.components.ToArray ())
					if (c is MonoBehaviour mb && !mb.destroyed) {
						if (was) EngineHost.Deactivate (mb);
						else EngineHost.Activate (mb);
					}
			}
		}
	}
}
