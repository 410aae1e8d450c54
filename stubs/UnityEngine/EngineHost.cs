// Stand-in for the Unity player loop and scene loading: the host (a run or a test) drives frames and fills scenes here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineHost
	{
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour> ();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine> ();
		internal static int frame;
		internal static double time, levelTime;
		static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo> ();

		public static bool QuitRequested { get; internal set; }
		public static string LoadedScene { get; internal set; }
		public static int ScenesLoaded { get; internal set; }

		public static void SetPlatform (RuntimePlatform p) => Application.platform = p;

		// One frame: time advances, then Start (once) and Update of every live, active, enabled behaviour, LateUpdate, coroutines.
		public static void Step (float dt = 1f / 60f)
		{
			frame++;
			Time.unscaledDeltaTime = dt;
			Time.deltaTime = dt * Time.timeScale;
			time += Time.deltaTime;
			levelTime += Time.deltaTime;
			MonoBehaviour[] all = behaviours.ToArray ();
			foreach (MonoBehaviour mb in all)
				if (!mb.destroyed && !mb.started && mb.isActiveAndEnabled) {
					mb.started = true;
					Send (mb, "Start");
				}
			foreach (string message in new [] { "Update", "LateUpdate" })
				foreach (MonoBehaviour mb in all)
					if (!mb.destroyed && mb.started && mb.isActiveAndEnabled) Send (mb, message);
			foreach (Coroutine co in coroutines.ToArray ())
				if (co.Ready) co.Advance ();
			coroutines.RemoveAll (co => co.done);
		}

		public static void Run (float seconds, float dt = 1f / 60f)
		{
			for (double passed = 0; passed < seconds - 1e-6;) {
				Step (dt);
				passed += Time.deltaTime > 0 ? Time.deltaTime : dt;
			}
		}

		// The scene stand-in: null (or empty) public/[SerializeField] fields of engine types get fresh objects named after the field.
		// A GameObject field starts inactive, as a scene's panels and popups do until a script shows them; a component's object is active.
		// A null serialized list or array of any other element type becomes an empty one, as Unity's serializer never leaves it null.
		public static void Fill (Component c, int arrayLength = 12)
		{
			for (Type t = c.GetType (); t != typeof (Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					if (f.IsInitOnly || !(f.IsPublic || f.IsDefined (typeof (SerializeField)))) continue;
					Type ft = f.FieldType;
					object value = f.GetValue (c);
					if (ft.IsArray && Fillable (ft.GetElementType ())) {
						if (value != null && ((Array)value).Length > 0) continue;
						Array array = Array.CreateInstance (ft.GetElementType (), arrayLength);
						for (int i = 0; i < arrayLength; i++) array.SetValue (Make (ft.GetElementType (), f.Name + i), i);
						f.SetValue (c, array);
					} else if (ft.IsGenericType && ft.GetGenericTypeDefinition () == typeof (List<>) && Fillable (ft.GetGenericArguments () [0])) {
						var list = (IList)(value ?? Activator.CreateInstance (ft));
						if (list.Count > 0) continue;
						for (int i = 0; i < arrayLength; i++) list.Add (Make (ft.GetGenericArguments () [0], f.Name + i));
						f.SetValue (c, list);
					} else if (Fillable (ft) && (value == null || (value is Object o && o == null)))
						f.SetValue (c, Make (ft, f.Name));
					else if (value == null && ft.IsArray)
						f.SetValue (c, Array.CreateInstance (ft.GetElementType (), 0));
					else if (value == null && ft.IsGenericType && ft.GetGenericTypeDefinition () == typeof (List<>))
						f.SetValue (c, Activator.CreateInstance (ft));
				}
		}

		static bool Fillable (Type t) => t == typeof (GameObject) || t == typeof (Sprite)
			|| (typeof (Component).IsAssignableFrom (t) && t.Assembly == typeof (Component).Assembly && !t.IsAbstract);

		static object Make (Type t, string name)
		{
			if (t == typeof (Sprite)) return new Sprite { name = name };
			var go = new GameObject (name);
			if (t != typeof (GameObject)) return go.GetComponent (t);
			go.SetActive (false);
			return go;
		}

		public static void Reset ()
		{
			// Messages sent while destroying may make new objects (a singleton asked for), so this goes on until none is left.
			while (objects.Count > 0)
				foreach (GameObject go in objects.ToArray ()) Destroy (go);
			behaviours.Clear ();
			coroutines.Clear ();
			frame = 0;
			time = levelTime = 0;
			Time.deltaTime = Time.unscaledDeltaTime = 0;
			Time.timeScale = 1;
			Application.platform = RuntimePlatform.Android;
			QuitRequested = false;
			LoadedScene = null;
			ScenesLoaded = 0;
			Screen.SetResolution (Screen.DefaultWidth, Screen.DefaultHeight, true);
			AudioListener.pause = false;
		}

		internal static void Destroy (Object obj)
		{
			if (obj == null || obj is Transform) return;
			if (obj is GameObject go) {
				var all = new List<GameObject> ();
				go.transform.Visit (t => all.Add (t.gameObject));
				foreach (GameObject g in all)
					foreach (Component c in g.components.ToArray ())
						if (c is MonoBehaviour mb) Disable (mb);
				foreach (GameObject g in all)
					foreach (Component c in g.components.ToArray ())
						if (c is MonoBehaviour mb && mb.awoken && !mb.destroyed) Send (mb, "OnDestroy");
				go.transform.SetParent (null);
				foreach (GameObject g in all) {
					foreach (Component c in g.components) Forget (c);
					g.destroyed = true;
					objects.Remove (g);
				}
			} else if (obj is Component comp) {
				if (comp is MonoBehaviour mb) {
					Disable (mb);
					if (mb.awoken) Send (mb, "OnDestroy");
				}
				comp.gameObject.components.Remove (comp);
				Forget (comp);
			} else obj.destroyed = true;
		}

		static void Forget (Component c)
		{
			c.destroyed = true;
			if (c is MonoBehaviour mb) {
				behaviours.Remove (mb);
				foreach (Coroutine co in coroutines) if (co.owner == mb) co.done = true;
			}
		}

		// The object became active in the hierarchy: Awake the first time, then OnEnable if enabled.
		internal static void Activate (MonoBehaviour mb)
		{
			if (!mb.awoken) {
				mb.awoken = true;
				Send (mb, "Awake");
			}
			Enable (mb);
		}

		// The object left the hierarchy's active part: OnDisable if it was enabled; its coroutines end, as Unity ends them.
		internal static void Deactivate (MonoBehaviour mb)
		{
			Disable (mb);
			foreach (Coroutine co in coroutines) if (co.owner == mb) co.done = true;
		}

		// OnEnable and OnDisable always come in pairs.
		internal static void Enable (MonoBehaviour mb)
		{
			if (mb.destroyed || mb.onEnableSent || !mb.awoken || !mb.isActiveAndEnabled) return;
			mb.onEnableSent = true;
			Send (mb, "OnEnable");
		}

		internal static void Disable (MonoBehaviour mb)
		{
			if (!mb.onEnableSent) return;
			mb.onEnableSent = false;
			Send (mb, "OnDisable");
		}

		// Calls a message by name (private too, the most derived one); one that returns an IEnumerator runs as a coroutine.
		internal static void Send (MonoBehaviour mb, string name)
		{
			Type type = mb.GetType ();
			if (!messages.TryGetValue ((type, name), out MethodInfo method)) {
				for (Type t = type; method == null && t != typeof (MonoBehaviour); t = t.BaseType)
					method = t.GetMethod (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				messages [(type, name)] = method;
			}
			if (method == null) return;
			if (method.Invoke (mb, BindingFlags.DoNotWrapExceptions, null, null, null) is IEnumerator routine) mb.StartCoroutine (routine);
		}
	}
}
