// Stand-in for Unity's SceneManager (engine not available here): no scene loads, the one asked for is remembered in EngineHost.LoadedScene, and the loads asked for are counted in EngineHost.ScenesLoaded.
namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene (string sceneName)
		{
			EngineHost.LoadedScene = sceneName;
			EngineHost.ScenesLoaded++;
		}
	}
}
