using UnityEngine;

/// <summary>
/// One shared component of type T. Instance gives the live one: the one already found, else the
/// one in the scene, else a new GameObject named after T with T added (its Awake runs then).
/// </summary>
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour {
	static T instance;

	public static T Instance {
		get {
			if (instance == null) {
				instance = FindObjectOfType<T> ();
				if (instance == null) {
					instance = new GameObject (typeof (T).Name).AddComponent<T> ();
				}
			}
			return instance;
		}
	}
}
