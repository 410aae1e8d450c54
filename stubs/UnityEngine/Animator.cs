// Stand-in for Unity's Animator (engine not available here): it remembers the state last played.
namespace UnityEngine
{
	public sealed class Animator : Behaviour
	{
		public string currentState { get; private set; }

		public void Play (string stateName) => currentState = stateName;
	}
}
