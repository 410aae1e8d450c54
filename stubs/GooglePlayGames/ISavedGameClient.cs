// Stand-in for Google Play Games' ISavedGameClient (no game service is reachable here).
using System;

namespace GooglePlayGames.BasicApi.SavedGame
{
	public interface ISavedGameClient
	{
		void ShowSelectSavedGameUI (string uiTitle, uint maxDisplayedSavedGames, bool showCreateSaveUI,
			bool showDeleteSaveUI, Action<SelectUIStatus, ISavedGameMetadata> callback);
	}
}
