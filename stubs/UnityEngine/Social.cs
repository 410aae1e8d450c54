// Stand-in for Unity's Social (engine not available here): nobody signs in and its screens show nothing.
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
	public static class Social
	{
		public static ILocalUser localUser { get; } = new LocalUser ();

		public static void ShowAchievementsUI () { }

		public static void ShowLeaderboardUI () { }
	}
}
