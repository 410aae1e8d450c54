/// <summary>
/// One achievement: the progress value that completes it.
/// </summary>
public class AchievementItem
{
	public int require;
}
