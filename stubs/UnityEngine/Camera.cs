// Stand-in for Unity's Camera (engine not available here): its pixel size follows Screen.
namespace UnityEngine
{
	public sealed class Camera : Behaviour
	{
		static Camera mainCamera;

		public static Camera main {
			get {
				if (mainCamera == null) {
					mainCamera = new GameObject ("Main Camera") { tag = "MainCamera" }.AddComponent<Camera> ();
				}
				return mainCamera;
			}
		}

		public int pixelWidth => Screen.width;
		public int pixelHeight => Screen.height;
	}
}
