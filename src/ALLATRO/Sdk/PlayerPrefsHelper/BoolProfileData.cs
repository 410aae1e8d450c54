using ALLATRO.Sdk.SecurityHelper;

namespace ALLATRO.Sdk.PlayerPrefsHelper
{
  /// <summary>
  /// A bool kept like a StringProfileData ("1" or "0", encrypted); reads as a bool.
  /// </summary>
  public class BoolProfileData
  {
    private readonly StringProfileData value;

    public BoolProfileData(string key, bool defaultValue, DataEncryption encryption)
    {
      value = new StringProfileData(key, defaultValue ? "1" : "0", encryption);
    }

    public void Set(bool isOn)
    {
      value.Set(isOn ? "1" : "0");
    }

    public static implicit operator bool(BoolProfileData profileData)
    {
      return profileData.value.data == "1";
    }
  }
}
