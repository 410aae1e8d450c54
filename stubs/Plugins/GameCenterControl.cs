// Stand-in for the leaderboard plug-in (no game service is reachable here): the player is never signed in.
using System;
using UnityEngine;

public class GameCenterControl
{
	/// <summary>
	/// Nothing is posted; the callback, if any, hears false.
	/// </summary>
	public void InsertPointLeaderboard (string leaderboardId, int point, Action<bool> callback)
	{
		Debug.Log ("Leaderboard stand-in: not signed in, score " + point + " for " + leaderboardId + " not posted");
		if (callback != null) {
			callback (false);
		}
	}

	public void OpenLeaderboard (string leaderboardId)
	{
		Debug.Log ("Leaderboard stand-in: not signed in, " + leaderboardId + " not shown");
	}
}
