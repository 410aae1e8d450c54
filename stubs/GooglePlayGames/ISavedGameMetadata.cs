// Stand-in for Google Play Games' ISavedGameMetadata (no game service is reachable here).
namespace GooglePlayGames.BasicApi.SavedGame
{
	public interface ISavedGameMetadata
	{
	}
}
