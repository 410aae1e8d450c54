// Stand-in for Unity's Component (engine not available here).
using System;

namespace UnityEngine
{
	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public override string name { get => gameObject.name; set => gameObject.name = value; }

		public bool CompareTag (string tag) => gameObject.CompareTag (tag);

		public T GetComponent<T> () => gameObject.GetComponent<T> ();

		public Component GetComponent (Type type) => gameObject.GetComponent (type);
	}
}
