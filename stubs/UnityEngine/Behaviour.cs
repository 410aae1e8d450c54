// Stand-in for Unity's Behaviour (engine not available here).
namespace UnityEngine
{
	public class Behaviour : Component
	{
		bool isEnabled = true;

		public bool enabled {
			get => isEnabled;
			set {
				if (isEnabled == value) return;
				isEnabled = value;
				if (this is MonoBehaviour mb) {
					if (value) EngineHost.Enable (mb);
					else EngineHost.Disable (mb);
				}
			}
		}

		public bool isActiveAndEnabled => isEnabled && gameObject.activeInHierarchy;
	}
}
