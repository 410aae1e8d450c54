/*
 * Serializable player data copied from Constants by DataManager.SaveData: 12 per-plane entries and
 * 60 per-level entries in its arrays, plus single counters.
 */
using Newtonsoft.Json;

public class PlayerData
{
    public int[] lockPlane;
    public int[] starLevel;
    public int[] levelPlane;
    public int[] levelScore;
    public int rocket;
    public int shield;
    public int support;
    public int levelCompleted;
    public int highScore;
    public int gold;
    public int energy;
    public int crystal;
    public int levelMissile;
    public int levelSupport;
    public int levelShield;
}
