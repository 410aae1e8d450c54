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

    public string password = "YOUR_DATA_PASSWORD";
    public string saltKey = "YOUR_DATA_SALT_KEY";

    private LocalDataController localDataController;

    void Awake()
    {
    }

    void OnDestroy()
    {
    }

    private void InitComponent()
    {
    }

    public void RegisterListener(Action<int, object> onLoad, Action<int> onSave, Action<object, object> onDataConflict)
    {
    }

    public void Initialize (int playerId=0)
    {
      if (localDataController == null)
      {
        localDataController = new LocalDataController(this);
      }
      localDataController.Load(1, 1);
    }
     
    #region IPlayerData

    public void LoadPlayerData()
    {
      if (localDataController == null)
      {
        localDataController = new LocalDataController(this);
      }
      localDataController.Load(1, 1);
    }

    public void SavePlayerData(object playerData)
    {
      if (playerData != null)
      {
        try
        {
          string dataToSave = null;

          localDataController.Save(playerData, userId, playerId, out dataToSave);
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
