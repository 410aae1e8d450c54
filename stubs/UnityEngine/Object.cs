// Stand-in for Unity's Object (engine not available here).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string objectName = "";
		internal bool destroyed;

		public virtual string name { get => objectName; set => objectName = value; }

		public static bool operator == (Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed;
			bool bNull = (object)b == null || b.destroyed;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b) => !(a == b);

		public static implicit operator bool (Object o) => o != null;

		public override bool Equals (object other) => other is Object o ? this == o : other == null && destroyed;

		public override int GetHashCode () => base.GetHashCode ();

		public static void Destroy (Object obj) => EngineHost.Destroy (obj);

		/// <summary>
		/// Does nothing here, while Unity keeps the object alive across scene loads.
		/// </summary>
		public static void DontDestroyOnLoad (Object target) { }

		public static T FindObjectOfType<T> () where T : Object
		{
			foreach (GameObject go in EngineHost.objects)
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is T t) return t;
			return null;
		}
	}
}
