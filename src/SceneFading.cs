using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Scene changes go through here when it is in the scene.
/// </summary>
public class SceneFading : MonoBehaviour
{
	public static SceneFading Instance;

	void Awake ()
	{
		Instance = this;
	}

	public void LoadLevel (string scene)
	{
		SceneManager.LoadScene (scene);
	}
}
