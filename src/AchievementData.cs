/// <summary>
/// The 13 achievements, archiement[i] for achievement i + 1.
/// </summary>
public class AchievementData
{
	public AchievementItem[] archiement;
}
