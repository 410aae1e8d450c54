using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a fresh engine, empty PlayerPrefs and an unpaid store, then builds the
/// example's scenes (the engine state is static, so tests run one at a time).
/// </summary>
public abstract class MenuTest
{
	protected MenuTest ()
	{
		EngineHost.Reset ();
		PlayerPrefs.DeleteAll ();
		UnityPurchasing.ResetForTest ();
		Constants.isReduce10Percent = false;
		Constants.currentPlane.Value = 1;
	}

	protected static GameScene Build ()
	{
		return GameScene.Build ();
	}
}
