using UnityEngine;

using ALLATRO.Sdk.SecurityHelper;

namespace ALLATRO.Sdk.PlayerPrefsHelper
{
  /// <summary>
  /// A string kept in PlayerPrefs under key in encrypted form; data is the plain value, or the
  /// default while nothing is stored.
  /// </summary>
  public class StringProfileData
  {
    private readonly string key;
    private readonly DataEncryption encryption;

    public string data { get; private set; }

    public StringProfileData(string key, string defaultValue, DataEncryption encryption)
    {
      this.key = key;
      this.encryption = encryption;
      data = PlayerPrefs.HasKey(key) ? encryption.Decrypt(PlayerPrefs.GetString(key)) : defaultValue;
    }

    public void Set(string value)
    {
      data = value;
      PlayerPrefs.SetString(key, encryption.Encrypt(value));
    }
  }
}
