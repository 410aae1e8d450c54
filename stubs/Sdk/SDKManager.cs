// Stand-in for the maker's analytics/social SDK (not available here): logs only, never signed in to Twitter.
using UnityEngine;

namespace com.miralio.sdkminigame
{
	public class SDKManager : MonoBehaviour
	{
		public static SDKManager instance;

		void Awake ()
		{
			instance = this;
		}

		public void LogScreenGoogleAnalytics (string screen)
		{
			Debug.Log ("Analytics screen: " + screen);
		}

		public void LogPayMent (int amount, string message)
		{
			Debug.Log ("Analytics payment " + amount + ": " + message);
		}

		public bool CheckLoginTwitter ()
		{
			return false;
		}

		public void LoginTwitter ()
		{
			Debug.Log ("Twitter stand-in: not available, not signed in");
		}
	}
}
