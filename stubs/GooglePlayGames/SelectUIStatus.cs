// Stand-in for Google Play Games' SelectUIStatus (no game service is reachable here).
namespace GooglePlayGames.BasicApi.SavedGame
{
	public enum SelectUIStatus
	{
		SavedGameSelected = 1,
		AuthenticationError = -3
	}
}
