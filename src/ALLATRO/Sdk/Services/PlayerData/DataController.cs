/*
 * Abstract base for player-data controllers: it keeps the PlayerDataManager given to its
 * constructor and requires each subclass to supply the current Snapshot.
 */
using UnityEngine;

using Newtonsoft.Json;

using ALLATRO.Sdk.Services.Interfaces;

using ALLATRO.Sdk.Utils;

namespace ALLATRO.Sdk.Services.PlayerData
{
  public abstract class DataController
  {
    protected PlayerDataManager manager;
    public DataController(PlayerDataManager manager)
    {
      this.manager = manager;
    }

    public abstract Snapshot GetSnapshot();
  }
}
