// Stand-in for Unity's UIBehaviour, the base of the UI components (engine not available here).
namespace UnityEngine.EventSystems
{
	public abstract class UIBehaviour : Behaviour
	{
	}
}
