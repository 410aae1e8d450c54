using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The "Loading" scene's script: callers put the scene they want in SCENE, load "Loading", and
/// this loads SCENE.
/// </summary>
public class LoadingScreen : MonoBehaviour
{
	public static string SCENE;

	void Start ()
	{
		SceneManager.LoadScene (SCENE);
	}
}
