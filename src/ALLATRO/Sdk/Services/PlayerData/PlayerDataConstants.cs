/*
 * String constants for player data: two route names, a JSON Content-Type header pair, and the key
 * prefixes to which LocalDataController appends the user id.
 */
namespace ALLATRO.Sdk.Services.PlayerData
{
  public class PlayerDataConstants
  {
    public const string LOAD_PLAYER_DATA_ROUTE = "player";
    public const string SAVE_PLAYER_DATA_ROUTE = "player";

    public const string CONTENT_TYPE_KEY = "Content-Type";
    public const string CONTENT_TYPE_VALUE = "application/json";

    public const string CACHED_PLAYER_DATA_KEY = "PlayerData_";

    public const string IS_LOCAL_DATA_CHANGED_KEY = "PlayerData_IsLocalDataChanged_";
  }
}
