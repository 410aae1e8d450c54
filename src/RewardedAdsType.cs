/// <summary>
/// What a reward or shop tab gives: energy, gold or crystals.
/// </summary>
public enum RewardedAdsType {
	ENERGY,
	GOLD,
	CRYSTAL
}
