// Stand-in for Spine's SkeletonAnimator (the Spine runtime is not available here): a behaviour that can be enabled.
using UnityEngine;

namespace Spine.Unity
{
	public class SkeletonAnimator : MonoBehaviour
	{
	}
}
