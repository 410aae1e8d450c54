using UnityEngine;
using Sample.CommonLogic;

/// <summary>
/// Stored progress (PlayerPrefs, one key each; per-index values as key + index) and the shared
/// runtime values the menu and the game read. Get* reads the store; the runtime values change
/// only when a caller copies them in, or through AddCoin/AddEnergy, and SaveCoin, SaveCrystal and
/// SaveEnergy write them back.
/// </summary>
public static class Constants {
	// Test switches: false, and nothing sets them. TestEnable would hand out store goods without
	// payment.
	public static bool TestEnable = false;
	public static bool PlaneFull = false;
	public static bool LevelFull = false;

	// Runtime values. currentPlane is the 1-based plane id (1..12), currentLevel the 1-based level.
	public static IntValue lastCoin = new IntValue ();
	public static IntValue lastCrystal = new IntValue ();
	public static IntValue energyToPlay = new IntValue ();
	public static IntValue totalRocketClick = new IntValue ();
	public static IntValue totalSupportClick = new IntValue ();
	public static IntValue totalShieldClick = new IntValue ();
	public static IntValue currentPlane = new IntValue (1);
	public static IntValue currentLevel = new IntValue (1);
	public static IntValue levelMissile = new IntValue ();
	public static IntValue levelSupport = new IntValue ();
	public static IntValue levelShield = new IntValue ();
	public static IntValue attackPlane = new IntValue ();
	public static IntValue defendPlane = new IntValue ();
	public static IntValue energyPlane = new IntValue ();

	// Flags and counters.
	public static float isShake;
	public static RewardedAdsType TypeTabTop;
	public static int countSpin;
	public static int currentTimeX2Coin;
	public static int goToMainMenuSceneTime;
	public static int countNotifiAchievement;
	public static int loseCount;
	public static bool isReduce10Percent;
	public static bool isX2Coin;
	public static bool isShowUpgrade;
	public static bool isShowAnim;
	public static bool isTutorialPause;
	public static bool isCheckLike;
	public static bool isCheckFollow;
	public static bool isShareFromCaptureScreenShot;

	static int Get (string key, int defaultValue = 0) => PlayerPrefs.GetInt (key, defaultValue);
	static void Set (string key, int value) => PlayerPrefs.SetInt (key, value);

	// A fresh game starts with full energy (100).
	public static int GetGold () => Get ("Gold");
	public static void SetGold (int value) => Set ("Gold", value);
	public static int GetCrystal () => Get ("Crystal");
	public static void SetCrystal (int value) => Set ("Crystal", value);
	public static int GetEnergy () => Get ("Energy", 100);
	public static void SetEnergy (int value) => Set ("Energy", value);

	public static void AddCoin (int amount) => lastCoin.Value += amount;
	public static void AddEnergy (int amount) => energyToPlay.Value += amount;
	public static void SaveCoin () => SetGold (lastCoin.Value);
	public static void SaveCrystal () => SetCrystal (lastCrystal.Value);
	public static void SaveEnergy () => SetEnergy (energyToPlay.Value);

	/// <summary>
	/// Copies the stored gold, crystals, energy and items into the runtime values, as the menu's
	/// SetData does, for a reward that was written only to the store.
	/// </summary>
	public static void LoadRuntimeValues ()
	{
		totalRocketClick.Value = GetRocket ();
		totalSupportClick.Value = GetSupport ();
		totalShieldClick.Value = GetShield ();
		lastCoin.Value = GetGold ();
		lastCrystal.Value = GetCrystal ();
		energyToPlay.Value = GetEnergy ();
	}

	public static int GetRocket () => Get ("Rocket");
	public static void SetRocket (int value) => Set ("Rocket", value);
	public static int GetSupport () => Get ("Support");
	public static void SetSupport (int value) => Set ("Support", value);
	public static int GetShield () => Get ("Shield");
	public static void SetShield (int value) => Set ("Shield", value);
	public static int GetLevelMissile () => Get ("LevelMissile");
	public static void SetLevelMissile (int value) => Set ("LevelMissile", value);
	public static int GetLevelSupport () => Get ("LevelSupport");
	public static void SetLevelSupport (int value) => Set ("LevelSupport", value);
	public static int GetLevelShield () => Get ("LevelShield");
	public static void SetLevelShield (int value) => Set ("LevelShield", value);

	// Planes by 0-based index. Plane index 0 is unlocked from the start.
	public static int GetLockPlane (int i) => Get ("LockPlane" + i, i == 0 ? 1 : 0);
	public static void SetLockPlane (int i, int value) => Set ("LockPlane" + i, value);
	public static int GetLevelPlane (int i) => Get ("LevelPlane" + i);
	public static void SetLevelPlane (int i, int value) => Set ("LevelPlane" + i, value);
	public static int GetLevelRankPlane (int i) => Get ("LevelRankPlane" + i);
	public static int GetCardCollectPlane (int i) => Get ("CardCollectPlane" + i);
	public static void SetCardCollectPlane (int i, int value) => Set ("CardCollectPlane" + i, value);
	public static string GetNamePlaneUpgrade () => PlayerPrefs.GetString ("NamePlaneUpgrade", string.Empty);

	// Levels by 0-based index.
	public static int GetLevelCompleted () => Get ("LevelCompleted");
	public static void SetLevelCompleted (int value) => Set ("LevelCompleted", value);
	public static int GetHighScore (int i) => Get ("HighScore" + i);
	public static void SetHighScore (int i, int value) => Set ("HighScore" + i, value);
	public static int GetLevelStar (int i) => Get ("LevelStar" + i);
	public static void SetLevelStar (int i, int value) => Set ("LevelStar" + i, value);
	public static int GetTotalHighScore () => Get ("TotalHighScore");
	public static void SetTotalHighScore (int value) => Set ("TotalHighScore", value);

	/// <summary>
	/// The stars of all 60 levels together.
	/// </summary>
	public static int GetStar ()
	{
		int stars = 0;
		for (int i = 0; i < 60; i++) {
			stars += GetLevelStar (i);
		}
		return stars;
	}

	// Achievements by 0-based index; SaveAchievement1 takes the 1-based number and marks it done.
	public static int GetAchievementProcess (int i) => Get ("Achievement" + i);
	public static void SaveAchievement1 (int number) => Set ("Achievement" + (number - 1), 1);

	public static int GetCountSpin () => Get ("CountSpin");
	public static int GetVip () => Get ("Vip");
	public static void SetVip (int value) => Set ("Vip", value);
	public static int GetOneTimePurchase () => Get ("OneTimePurchase");
	public static void SetOneTimePurchase (int value) => Set ("OneTimePurchase", value);
	public static int GetBuyComboAll () => Get ("BuyComboAll");
	public static int GetBuyComboDW () => Get ("BuyComboDW");
	public static int GetBuyComboSharp () => Get ("BuyComboSharp");
	public static int GetReceiveCard1 () => Get ("ReceiveCard1");
	public static void SetReceiveCard1 (int value) => Set ("ReceiveCard1", value);
	public static int GetReceiveCard2 () => Get ("ReceiveCard2");
	public static void SetReceiveCard2 (int value) => Set ("ReceiveCard2", value);
	public static int GetLikedFacebook () => Get ("LikedFacebook");
	public static int GetFollowedTwitter () => Get ("FollowedTwitter");
	public static void SetTimeX2Coin (int seconds) => Set ("TimeX2Coin", seconds);
	public static void SetX2Gold (int value) => Set ("X2Gold", value);
}
