// Stand-in for Unity's local social user (engine not available here): no social service here, so never signed in.
using System;

namespace UnityEngine.SocialPlatforms
{
	internal sealed class LocalUser : ILocalUser
	{
		public bool authenticated => false;

		public void Authenticate (Action<bool> callback) => callback (false);
	}
}
