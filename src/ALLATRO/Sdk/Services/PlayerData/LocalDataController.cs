/*
 * Keeps the player's Snapshot in two keyed profile entries: the snapshot itself as JSON, and a
 * flag saying whether local data has changed since the last server sync. Load must run first,
 * because it builds both entries and the in-memory localSnapshot; Save, Resolve and the server
 * callbacks all use these entries. Save serializes the new data and compares it with the data in
 * the current snapshot. It writes a snapshot with a higher version only when the JSON differs.
 * Resolve and the server-success callbacks write a snapshot with the changed flag cleared.
 */
using UnityEngine;

using Newtonsoft.Json;

using ALLATRO.Sdk.PlayerPrefsHelper;
using ALLATRO.Sdk.SecurityHelper;
using ALLATRO.Sdk.Services.Interfaces;
using ALLATRO.Sdk.Utils;

namespace ALLATRO.Sdk.Services.PlayerData
{
  public class LocalDataController : DataController
  {
    private DataEncryption dataEncryption;

    private StringProfileData cachedPlayerData;
    private BoolProfileData isLocalDataChanged;

    private Snapshot localSnapshot;

    public LocalDataController(PlayerDataManager manager) : base(manager)
    {
      // The manager's password and salt key are read only here, so changing them later does not
      // affect an existing controller.
      dataEncryption = new DataEncryption(manager.password, manager.saltKey);
    }

    #region IPlayerData Implementation

    public bool IsLocalDataChanged
    {
      get { return isLocalDataChanged; }
    }

    public override Snapshot GetSnapshot()
    {
      return localSnapshot;
    }

    #endregion

    public void Load(long userId, int playerId)
    {
      // Both keys end with the user id, so each user id gets its own pair of entries; the cached
      // data defaults to an empty string, which ConvertToSnapshot turns into a null snapshot.
      cachedPlayerData = new StringProfileData(PlayerDataConstants.CACHED_PLAYER_DATA_KEY + userId, string.Empty, dataEncryption);
      // The flag defaults to true, so a user with no stored flag is treated as having unsynced
      // local changes.
      isLocalDataChanged = new BoolProfileData(PlayerDataConstants.IS_LOCAL_DATA_CHANGED_KEY + userId, true, dataEncryption);

      localSnapshot = ConvertToSnapshot(cachedPlayerData.data, userId, playerId);
    }

    /// <summary>
    /// Returns false with dataToSave null when the data serializes the same as the current
    /// snapshot's data; otherwise it caches a new snapshot, marks local data as changed and returns
    /// its JSON.
    /// </summary>
    public bool Save(object playerData, long userId, int playerId, out string dataToSave)
    {
      dataToSave = null;
      Snapshot snapshot = CreateNewSnapshot(playerData, userId, playerId);
      if (snapshot != null)
      {
        dataToSave = SaveToCache(snapshot, true);
        return true;
      }
      return false;
    }

    public void Resolve(Snapshot selectedSnapshot)
    {
      SaveToCache(selectedSnapshot, false);
    }

    #region Private Methods

    /// <summary>
    /// A null snapshot writes nothing and returns an empty string; otherwise the flag is always
    /// set, but the JSON and localSnapshot are replaced only when the text differs from what is
    /// already cached.
    /// </summary>
    private string SaveToCache(Snapshot snapshot, bool isDataChanged)
    {
      string toSave = string.Empty;
      if (snapshot != null)
      {
        toSave = JsonConvert.SerializeObject(snapshot);
        if (toSave != cachedPlayerData.data)
        {
          localSnapshot = snapshot;
          cachedPlayerData.Set(toSave);
        }
        isLocalDataChanged.Set(isDataChanged);
      }

      return toSave;
    }

    /// <summary>
    /// Versions start at 1 and grow by one per changed save, e.g. a local version of 3 with
    /// different data gives 4; unchanged data returns null so that no write happens.
    /// </summary>
    private Snapshot CreateNewSnapshot(object playerData, long userId, int playerId)
    {
      long version = 1;
      if (localSnapshot != null)
      {
        if (CompareWithLocalData(playerData, localSnapshot.data))
        {
          version = localSnapshot.version + 1;
          G2Logger.Log("[Snapshot] Data is changed: version=" + version);
        }
        else
        {
          version = localSnapshot.version;
          G2Logger.Log("[Snapshot] Data is unchanged: version=" + version);
          return null;
        }
      }
      else
      {
        G2Logger.Log("[Snapshot] New data: version=1");
        version = 1;
      }
      return new Snapshot
      {
        userId = userId,
        playerId = playerId,
        data = playerData,
        version = version
      };
    }

    /// <summary>
    /// Returns true when the two objects serialize to different JSON. A null value, or one whose
    /// serialization throws, counts as an empty string, so two such values compare as equal
    /// (unchanged).
    /// </summary>
    private bool CompareWithLocalData(object newData, object localData)
    {
      string newDataAsString = string.Empty;
      try
      {
        if (newData != null)
        {
          newDataAsString = JsonConvert.SerializeObject(newData);
        }
      }
      catch (System.Exception e)
      {
        G2Logger.Log("Serialize new data failed: " + e);
      }
      string localDataAsString = string.Empty;
      try
      {
        if (localData != null)
        {
          localDataAsString = JsonConvert.SerializeObject(localData);
        }
      }
      catch (System.Exception e)
      {
        G2Logger.Log("Serialize local data failed: " + e);
      }

      if (localDataAsString != newDataAsString)
      {
        return true;
      }
      return false;
    }

    /// <summary>
    /// Returns null for empty text, for JSON that fails to parse, and for a snapshot whose IsValid
    /// rejects this user id and player id.
    /// </summary>
    private Snapshot ConvertToSnapshot(string data, long userId, int playerId)
    {
      Snapshot snapshot = null;
      if (!string.IsNullOrEmpty(data))
      {
        try
        {
          snapshot = JsonConvert.DeserializeObject<Snapshot>(data);
          if (snapshot != null && snapshot.IsValid(userId, playerId))
          {
            return snapshot;
          }
          else
          {
            G2Logger.Log("Local player data is invalid");
            return null;
          }
        }
        catch (System.Exception e)
        {
          G2Logger.Log("Serialize data fail: " + e);
        }
      }
      return snapshot;
    }

    #endregion

    /// <summary>
    /// The check compares references, so an equal snapshot that is a different object is still
    /// written; SaveToCache then writes the JSON only when the text differs, and it clears the
    /// changed flag.
    /// </summary>
    public void OnLoadDataFromServerSuccess(Snapshot selectedSnapshot)
    {
      if (localSnapshot != selectedSnapshot)
      {
        localSnapshot = selectedSnapshot;
        SaveToCache(selectedSnapshot, false);
      }
    }

    /// <summary>
    /// Only the flag is cleared; the cached snapshot is left as it is.
    /// </summary>
    public void OnSaveDataToServerSuccess()
    {
      isLocalDataChanged.Set(false);
    }
  }
}
