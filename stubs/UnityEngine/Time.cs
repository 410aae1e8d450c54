// Stand-in for Unity's Time (engine not available here); EngineHost.Step advances it.
namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float unscaledDeltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1f;
		public static float time => (float)EngineHost.time;
		public static float timeSinceLevelLoad => (float)EngineHost.levelTime;
	}
}
