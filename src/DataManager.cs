/*
 * Persistent singleton that owns the PlayerDataManager and copies the game's saved values from
 * Constants into a PlayerData object for saving.
 */
using UnityEngine;

using ALLATRO.Sdk.Services.PlayerData;

public class DataManager : Singleton<DataManager>
{
    public PlayerDataManager PlayerDataManager;
    
    private void Awake()
    {
        DontDestroyOnLoad(gameObject);

        // The manager is created in Awake, so it exists before this object's Start calls
        // Initialize on it.
        PlayerDataManager = new PlayerDataManager();
    }

    void Start()
    {
        // Player id 1 is used here; LoadData and SaveData then work on that player's cached
        // snapshot.
        PlayerDataManager.Initialize(1);
    }

    public void LoadData()
    {
        PlayerDataManager.LoadPlayerData();
    }

    public void SaveData()
    {
       PlayerData playerData = new PlayerData
        {
            rocket = Constants.GetRocket(),
            shield = Constants.GetShield(),
            support = Constants.GetSupport(),
            levelCompleted = Constants.GetLevelCompleted(),
            highScore = Constants.GetTotalHighScore(),
            gold = Constants.GetGold(),
            energy = Constants.GetEnergy(),
            crystal = Constants.GetCrystal(),
            levelMissile = Constants.GetLevelMissile(),
            levelSupport = Constants.GetLevelSupport(),
            levelShield = Constants.GetLevelShield()
            
        };
        
        // The array sizes must match the loops below: 12 planes and 60 levels; any other count
        // would leave entries at zero or go out of range.
        playerData.levelPlane = new int[12];
        playerData.lockPlane = new int[12];
        playerData.levelScore = new int[60];
        playerData.starLevel = new int[60];
        for (int i = 0; i < 12; i++)
        {
            playerData.levelPlane[i] = Constants.GetLevelPlane(i);
            playerData.lockPlane[i] = Constants.GetLockPlane(i);
        }
        for (int i = 0; i < 60; i++)
        {
            playerData.levelScore[i] = Constants.GetHighScore(i);
            playerData.starLevel[i] = Constants.GetLevelStar(i);
        }

        // The manager skips writing when the data serializes the same as the last saved snapshot.
        PlayerDataManager.SavePlayerData(playerData);
    }

    public void ResolveConflict()
    {
    }
}
