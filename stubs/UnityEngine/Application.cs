// Stand-in for Unity's Application (engine not available here).
namespace UnityEngine
{
	public static class Application
	{
		// Set only through EngineHost.SetPlatform.
		public static RuntimePlatform platform { get; internal set; } = RuntimePlatform.Android;

		public static void Quit () => EngineHost.QuitRequested = true;
	}
}
