// Stand-in for Unity's AudioSource (engine not available here): no sound, it only records that it plays.
namespace UnityEngine
{
	public sealed class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play () => isPlaying = true;
	}
}
