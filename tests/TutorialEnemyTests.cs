/*
 * Tests of EnemyTutorial movement along a named iTween path, its pause marker and its reaction to
 * bullets. The constructor creates the GameManager, TutorialManager and player plane singletons
 * the enemy reaches, plus a three-node path. Time advances only through EngineHost.Run and Step,
 * and hits are delivered by calling the private trigger handler through reflection.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

public class TutorialEnemyTests : MenuTest
{
	/// <summary>
	/// Each test starts unpaused with the player firing; the path nodes end at (-2, 0, 0), where a
	/// finished path leaves the enemy.
	/// </summary>
	public TutorialEnemyTests ()
	{
		Constants.isTutorialPause = false;
		new GameObject ("GameManager").AddComponent<GameManager> ();
		new GameObject ("TutorialManager").AddComponent<TutorialManager> ();
		new GameObject ("MyPlane").AddComponent<MyPlaneController> ().isFire = true;
		iTweenPath path = new GameObject ("Path").AddComponent<iTweenPath> ();
		path.pathName = "tutorial1";
		path.nodes.AddRange (new[] { new Vector3 (0, 4, 0), new Vector3 (2, 2, 0), new Vector3 (-2, 0, 0) });
	}

	static EnemyTutorial Enemy (int typeMove)
	{
		// The object is kept inactive while its fields are set, so none of the enemy's startup
		// code sees default values.
		GameObject go = new GameObject ("Enemy");
		go.transform.position = new Vector3 (0, 6, 0);
		go.SetActive (false);
		EnemyTutorial enemy = go.AddComponent<EnemyTutorial> ();
		enemy.pathName = "tutorial1";
		enemy.typeMove = typeMove;
		enemy.timeStart = 0.5f;
		enemy.timeDelay = 0.25f;
		enemy.timeRun = 1f;
		enemy.target = new GameObject ("Target");
		enemy.target.SetActive (false);
		go.SetActive (true);
		return enemy;
	}

	// No physics runs here: the trigger message is delivered as the engine would.
	static GameObject Hit (EnemyTutorial enemy, string tag)
	{
		GameObject bullet = new GameObject ("Bullet") { tag = tag };
		typeof(EnemyTutorial).GetMethod ("OnTriggerEnter2D", BindingFlags.Instance | BindingFlags.NonPublic)
			.Invoke (enemy, new object[] { bullet.AddComponent<Collider2D> () });
		return bullet;
	}

	[Fact]
	public void EnemyFollowsItsPathPausesWithTheTutorialAndFallsToABullet ()
	{
		EnemyTutorial enemy = Enemy (1);
		// After 0.7 s the enemy has not left its spawn point; by 1.9 s it rests on the last path
		// node.
		EngineHost.Run (0.7f, 0.05f);
		Assert.Equal (new Vector3 (0, 6, 0), enemy.transform.position);
		EngineHost.Run (1.2f, 0.05f);
		Assert.Equal (new Vector3 (-2, 0, 0), enemy.transform.position);

		Constants.isTutorialPause = true;
		EngineHost.Step ();
		Assert.True (enemy.target.activeSelf);
		Constants.isTutorialPause = false;

		// An explosion is taken from the pool and returned, so the test can check that the hit
		// reuses that same object and places it at the enemy.
		ExplosionControl boom = GameManager.Instance.explosionFix1Pool.New ();
		GameManager.Instance.explosionFix1Pool.Store (boom);
		// A bullet with this tag advances the tutorial to step 1, zeroes targetNumber, stops the
		// player firing and disables both the enemy and the bullet.
		GameObject bullet = Hit (enemy, "danta");
		Assert.Equal (1, TutorialManager.instance.step);
		Assert.Equal (0, TutorialManager.instance.targetNumber);
		Assert.False (MyPlaneController.instance.isFire);
		Assert.True (boom.gameObject.activeSelf);
		Assert.Equal (new Vector3 (-2, 0, 0), boom.transform.position);
		Assert.False (enemy.gameObject.activeSelf);
		Assert.False (bullet.activeSelf);
	}

	[Fact]
	public void BulletOfAnotherKindDoesNothing ()
	{
		EnemyTutorial enemy = Enemy (1);
		GameObject bullet = Hit (enemy, "enemyBullet");
		Assert.Equal (0, TutorialManager.instance.step);
		Assert.True (MyPlaneController.instance.isFire);
		Assert.True (enemy.gameObject.activeSelf);
		Assert.True (bullet.activeSelf);
	}

	[Fact]
	public void OnlyMoveTypes1And2Move ()
	{
		// Move type 2 also follows the path to its end, while type 3 never leaves its spawn point.
		EnemyTutorial free = Enemy (2), still = Enemy (3);
		EngineHost.Run (2f, 0.05f);
		Assert.Equal (new Vector3 (-2, 0, 0), free.transform.position);
		Assert.Equal (new Vector3 (0, 6, 0), still.transform.position);
	}

	[Fact]
	public void PauseHoldsThePathAndShowsTheMarkerOnlyOnce ()
	{
		EnemyTutorial enemy = Enemy (1);
		EngineHost.Run (1.2f, 0.05f);
		Constants.isTutorialPause = true;
		// The pause halts the enemy partway along the path, and further time does not move it.
		EngineHost.Step (0.05f);
		Vector3 held = enemy.transform.position;
		Assert.NotEqual (new Vector3 (-2, 0, 0), held);
		EngineHost.Run (1f, 0.05f);
		Assert.Equal (held, enemy.transform.position);
		Assert.True (enemy.target.activeSelf);

		// The marker hides when the pause ends, but the path does not resume and a new pause shows nothing.
		Constants.isTutorialPause = false;
		EngineHost.Run (1f, 0.05f);
		Assert.False (enemy.target.activeSelf);
		Assert.Equal (held, enemy.transform.position);
		Constants.isTutorialPause = true;
		EngineHost.Step ();
		Assert.False (enemy.target.activeSelf);
		Constants.isTutorialPause = false;
	}
}
