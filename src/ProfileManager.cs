/// <summary>
/// The player's stored profiles.
/// </summary>
public static class ProfileManager {
	public static SettingProfile settingProfile = new SettingProfile ();
}
