/// <summary>
/// One stage's drop: dropCard[i] is how many cards of plane index i the stage gives.
/// </summary>
public class StageDropCard
{
	public int[] dropCard;
}
