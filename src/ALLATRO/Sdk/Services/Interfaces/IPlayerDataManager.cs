/*
 * Declares a player-data service: registered callbacks report loads, saves and data conflicts, and
 * ResolveConflict picks a copy by DataId.
 */
using System;

using ALLATRO.Sdk.Common;

namespace ALLATRO.Sdk.Services.Interfaces
{
  public interface IPlayerDataManager
  {
    void RegisterListener(Action<int, object> onLoad, Action<int> onSave, Action<object, object> onDataConflict);

    void LoadPlayerData();

    void SavePlayerData(object playerData);

    void ResolveConflict(DataId selectedData);
  }
}
