/// <summary>
/// Stored settings; IsPurchaseRestored is 1 once a store restore succeeded.
/// </summary>
public class SettingProfile {
	public IntSetting IsPurchaseRestored = new IntSetting ("IsPurchaseRestored");
}
