/// <summary>
/// IndexPlane on the upgrade screen, with its own instance.
/// </summary>
public class IndexPlaneUpdate : IndexPlane
{
	public static new IndexPlaneUpdate instance;

	protected override void Awake ()
	{
		instance = this;
	}
}
