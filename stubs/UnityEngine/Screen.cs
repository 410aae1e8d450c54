// Stand-in for Unity's Screen (engine not available here): a phone held upright.
namespace UnityEngine
{
	public static class Screen
	{
		internal const int DefaultWidth = 1080, DefaultHeight = 1920;

		public static int width { get; private set; } = DefaultWidth;
		public static int height { get; private set; } = DefaultHeight;

		public static void SetResolution (int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}
}
