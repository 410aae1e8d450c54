using UnityEngine;

/// <summary>
/// An int stored in PlayerPrefs under key.
/// </summary>
public class IntSetting {
	readonly string key;

	public IntSetting (string key)
	{
		this.key = key;
	}

	public void Set (int value)
	{
		PlayerPrefs.SetInt (key, value);
	}
}
