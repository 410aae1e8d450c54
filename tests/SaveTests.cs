/*
 * Tests of the encrypted player save handled by DataManager: what ends up in preferences, the
 * snapshot version and how a load merges with current progress. Version reads the private local
 * data controller through reflection to get the snapshot version.
 */
using System.Reflection;
using ALLATRO.Sdk.Services.PlayerData;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class SaveTests : MenuTest
{
	static long Version (DataManager data)
	{
		FieldInfo local = typeof(PlayerDataManager).GetField ("localDataController", BindingFlags.NonPublic | BindingFlags.Instance);
		return ((LocalDataController)local.GetValue (data.PlayerDataManager)).GetSnapshot ().version;
	}

	[Fact]
	public void SaveThenLoadShowsTheSavedGoldAndVersionsOnlyChanges ()
	{
		Constants.SetGold (500);
		GameScene scene = Build ();
		DataManager data = scene.Get<DataManager> ();
		data.SaveData ();
		// The stored PlayerData_1 string does not contain the word gold in plain text.
		Assert.DoesNotContain ("gold", PlayerPrefs.GetString ("PlayerData_1"));
		Constants.SetGold (20);
		data.LoadData ();
		Assert.Equal ("500", scene.Get<MenuEventListener> ().txtCoin.text);
		Assert.Equal (500, Constants.GetGold ());

		// Saving unchanged data keeps version 1; the version rises to 2 only after gold changes.
		data.SaveData ();
		Assert.Equal (1, Version (data));
		Constants.SetGold (600);
		data.SaveData ();
		Assert.Equal (2, Version (data));
	}

	[Fact]
	public void LoadNeverRelocksAPlaneAndKeepsProgressWithoutASave ()
	{
		GameScene scene = Build ();
		DataManager data = scene.Get<DataManager> ();
		Constants.SetGold (70);
		// With no save present, load keeps the current 70 gold and still sets LoadSaveGame to 1.
		data.LoadData ();
		Assert.Equal (70, Constants.GetGold ());
		Assert.Equal (1, PlayerPrefs.GetInt ("LoadSaveGame"));

		Constants.SetLockPlane (2, 1);
		data.SaveData ();
		// Loading merges plane locks: plane 2, saved as unlocked, is unlocked again, and plane 3,
		// unlocked after the save, stays unlocked.
		Constants.SetLockPlane (2, 0);
		Constants.SetLockPlane (3, 1);
		data.LoadData ();
		Assert.Equal (1, Constants.GetLockPlane (2));
		Assert.Equal (1, Constants.GetLockPlane (3));
	}

	[Fact]
	public void TheEncryptedSaveLoadsAfterARestart ()
	{
		Constants.SetGold (300);
		DataManager data = Build ().Get<DataManager> ();
		data.SaveData ();
		// EngineHost.Reset and ResetForTest stand for a restart, so the load must read the save
		// back from preferences alone.
		EngineHost.Reset ();
		UnityPurchasing.ResetForTest ();
		Constants.SetGold (5);
		GameScene scene = Build ();
		data = scene.Get<DataManager> ();
		data.LoadData ();
		Assert.Equal ("300", scene.Get<MenuEventListener> ().txtCoin.text);
		Constants.SetGold (301);
		data.SaveData ();
		Assert.Equal (2, Version (data));
	}
}
