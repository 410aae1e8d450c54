using UnityEngine;

/// <summary>
/// The game scene's manager: holds the effect pools the pooled scripts return to.
/// </summary>
public class GameManager : MonoBehaviour
{
	public static GameManager Instance;
	public Pool<ExplosionControl> explosionFix1Pool = new Pool<ExplosionControl> ();
	public Pool<ShowScoreText> scoreAddedPool = new Pool<ShowScoreText> ();
	public Pool<TestEffText> NotiPool = new Pool<TestEffText> ();

	void Awake ()
	{
		Instance = this;
	}
}
