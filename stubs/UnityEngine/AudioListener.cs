// Stand-in for Unity's AudioListener (engine not available here).
namespace UnityEngine
{
	public sealed class AudioListener : Behaviour
	{
		public static bool pause { get; set; }
	}
}
