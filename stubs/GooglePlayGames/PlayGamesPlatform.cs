// Stand-in for Google Play Games' PlayGamesPlatform (no game service is reachable here): never signed in.
using System;
using GooglePlayGames.BasicApi.SavedGame;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISavedGameClient
	{
		public static PlayGamesPlatform Instance { get; } = new PlayGamesPlatform ();

		public ISavedGameClient SavedGame { get { return this; } }

		/// <summary>
		/// Not signed in: answers AuthenticationError, with no game, before returning.
		/// </summary>
		void ISavedGameClient.ShowSelectSavedGameUI (string uiTitle, uint maxDisplayedSavedGames, bool showCreateSaveUI,
			bool showDeleteSaveUI, Action<SelectUIStatus, ISavedGameMetadata> callback)
		{
			callback (SelectUIStatus.AuthenticationError, null);
		}
	}
}
