/// <summary>
/// The drop cards of the 60 stages, stageList[i] for stage i + 1.
/// </summary>
public class DropCardData
{
	public StageDropCard[] stageList;
}
