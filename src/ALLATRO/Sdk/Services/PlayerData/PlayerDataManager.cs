/*
 * Exposes load and save of player data to game code through callbacks, backed by a
 * LocalDataController that it creates lazily. Initialize or LoadPlayerData must run before saving
 * or before asking IsLocalDataChanged, since only these two create the controller. Every local
 * read and write uses user id 1 and the player id stored by Initialize, so saves and loads meet
 * the same keyed entries.
 */
using System;

using UnityEngine;

using ALLATRO.Sdk.Common;
using ALLATRO.Sdk.Services.Interfaces;

namespace ALLATRO.Sdk.Services.PlayerData
{
  public class PlayerDataManager : IPlayerDataManager
  {
    private static PlayerDataManager Instance { get; set; }

    private long userId;
    private string accessToken;

    private int playerId;

    /// <summary>
    /// Read once by the LocalDataController constructor; changes made after that constructor runs
    /// have no effect on the existing controller.
    /// </summary>
    public string password = "YOUR_DATA_PASSWORD";
    public string saltKey = "YOUR_DATA_SALT_KEY";

    private LocalDataController localDataController;

    private Action<int, object> onLoad;
    private Action<int> onSave;
    private Action<object, object> onDataConflict;

    void Awake()
    {
    }

    void OnDestroy()
    {
    }

    private void InitComponent()
    {
    }

    /// <summary>
    /// Each call replaces all three callbacks. onLoad and onSave may be null because they are
    /// checked before each call.
    /// </summary>
    public void RegisterListener(Action<int, object> onLoad, Action<int> onSave, Action<object, object> onDataConflict)
    {
      this.onLoad = onLoad;
      this.onSave = onSave;
      this.onDataConflict = onDataConflict;
    }

    /// <summary>
    /// The controller is created only once, but each call reloads the cached snapshot for the given
    /// player id.
    /// </summary>
    public void Initialize (int playerId=0)
    {
      if (localDataController == null)
      {
        localDataController = new LocalDataController(this);
      }
      this.playerId = playerId;
      localDataController.Load(1, playerId);
    }
     
    #region IPlayerData

    /// <summary>
    /// Reloads from the local cache each time. It reports status 200 with the snapshot's data when
    /// a valid snapshot exists.
    /// </summary>
    public void LoadPlayerData()
    {
      if (localDataController == null)
      {
        localDataController = new LocalDataController(this);
      }
      localDataController.Load(1, playerId);
      // 404 with null data when nothing is saved yet.
      Snapshot snapshot = localDataController.GetSnapshot();
      if (onLoad != null)
      {
        onLoad(snapshot != null ? 200 : 404, snapshot != null ? snapshot.data : null);
      }
    }

    /// <summary>
    /// Null data is ignored. onSave receives 200 whether Save wrote a new version or found the data
    /// unchanged. If any exception is thrown inside, including when the controller has not been
    /// created, it is caught and onSave is not called.
    /// </summary>
    public void SavePlayerData(object playerData)
    {
      if (playerData != null)
      {
        try
        {
          string dataToSave = null;

          // The same ids (1, playerId) as Initialize and LoadPlayerData read with.
          localDataController.Save(playerData, 1, playerId, out dataToSave);
          if (onSave != null)
          {
            onSave(200);
          }
        }
        catch (Exception)
        {
        }
      }
    }

    public void ResolveConflict(DataId selectedData)
    {
    }

    #endregion

    #region Events

    public void OnLoadDataFromServer(bool isSuccess, int statusCode)
    {
    }

    public void OnSaveDataToServer(bool isSuccess, int statusCode)
    {
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// Requires the controller to exist, i.e. Initialize or LoadPlayerData must have run.
    /// </summary>
    public bool IsLocalDataChanged()
    {
      return localDataController.IsLocalDataChanged;
    }

    private bool IsInitialized()
    {
      return userId > 0;
    }

    #endregion
  }
}
