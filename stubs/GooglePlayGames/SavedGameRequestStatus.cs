// Stand-in for Google Play Games' SavedGameRequestStatus (no game service is reachable here).
namespace GooglePlayGames.BasicApi.SavedGame
{
	public enum SavedGameRequestStatus
	{
		Success = 1
	}
}
