using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Respawned enemies, their shots, and the score.
/// </summary>
public class EnemyTests : SceneTest
{
	[Fact]
	public void RespawnManagerSpawnsOneEnemyAtASpawnPointPerKill ()
	{
		// The manager's own Animator stands in for EnemyAnim, so the test can read the "Run" flag
		// it sets.
		RespawnManager manager = Make ("RespawnManager", 20, 20).AddComponent<RespawnManager> ();
		manager.EnemyAnim = AnimatorOf (manager.gameObject);
		// Two spawn points at x = 10 and x = -10, both on z = 0. Each has an attack point 5 units
		// further along z.
		manager.spawnPoints = Points (10, 0, -10, 0);
		manager.AttackPointArray = Points (10, 5, -10, 5);
		manager.Enemy = Make ("Enemy", 30, 30);
		// Three default shots of 100 kill a Gangster1Kill and clear RespawnManager.respawned,
		// which asks for one enemy.
		Fire (Gangster (typeof(Gangster1Kill)), 3);
		EngineHost.Run (1);
		GameObject first = GameObject.Find ("Enemy(Clone)");
		// Either spawn point may be chosen, so only the size of x is checked.
		Assert.InRange (Math.Abs (first.transform.position.x), 9.9f, 10.1f);
		Assert.InRange (first.transform.position.z, 0, 0.1f);
		Assert.True (manager.EnemyAnim.GetBool ("Run"));
		Assert.True (RespawnManager.respawned);

		// Renaming the clone means the next Find sees only clones made after this point.
		first.name = "First";
		EngineHost.Run (1);
		// A second without a kill brings no new enemy.
		Assert.Null (GameObject.Find ("Enemy(Clone)"));
		Fire (Gangster (typeof(Gangster1Kill)), 3);
		EngineHost.Frame (0.02f);
		GameObject.Find ("Enemy(Clone)").name = "Second";

		// Over many kills every spawn and attack point is chosen, the last ones too.
		bool[] spawned = new bool[2], attacked = new bool[2];
		for (int kill = 0; kill < 40; kill++) {
			// Clearing the flag stands in for a kill. The manager sets it again once it has
			// spawned.
			RespawnManager.respawned = false;
			EngineHost.Frame (0.02f);
			GameObject clone = GameObject.Find ("Enemy(Clone)");
			// Renaming keeps the next frame's Find from returning this clone again.
			clone.name = "Spawned";
			// Slot 0 is the spawn point at x = 10 and slot 1 the one at x = -10.
			spawned [clone.transform.position.x > 0 ? 0 : 1] = true;
			attacked [manager.currentAttackpoint] = true;
		}
		Assert.Equal (new[] { true, true }, spawned);
		Assert.Equal (new[] { true, true }, attacked);
	}

	[Fact]
	public void RespawnedEnemyRunsToItsAttackPointThenFacesTheHitPointAndShoots ()
	{
		GameObject enemy = Make ("Enemy");
		RespawnedEnemyScript script = enemy.AddComponent<RespawnedEnemyScript> ();
		script.EnemyAnim = AnimatorOf (enemy);
		// A single attack point at (0, 10). The hit point is at (10, 10).
		script.attackPoint = Points (0, 10);
		script.raycastEmitter = enemy;
		Make ("Player", 10, 10).tag = "Hit Point";
		EngineHost.Run (1);
		Assert.True (script.EnemyAnim.GetBool ("Run"));
		Assert.False (script.EnemyAnim.GetBool ("Shoot"));

		// By 4.5 s the enemy has reached its point and turned to shoot.
		EngineHost.Run (3.5f);
		Assert.False (script.EnemyAnim.GetBool ("Run"));
		Assert.True (script.EnemyAnim.GetBool ("Shoot"));
		Vector3 toHitPoint = (new Vector3 (10, 0, 10) - enemy.transform.position).normalized;
		Assert.InRange (Vector3.Dot (enemy.transform.forward, toHitPoint), 0.99f, 1.01f);

		// Each spawn picks one of its attack points, the last one too.
		RespawnedEnemyScript[] spawned = new RespawnedEnemyScript[40];
		for (int n = 0; n < spawned.Length; n++) {
			// Each enemy gets two attack points, (0, 10) and (10, 0). Index 1 is the last one.
			spawned [n] = (RespawnedEnemyScript)Walker (typeof(RespawnedEnemyScript), Make ("Enemy"), 0, 10, 10, 0);
			spawned [n].raycastEmitter = spawned [n].gameObject;
		}
		EngineHost.Frame (0.02f);
		Assert.Contains (spawned, enemy => enemy.currentAttackpoint == 1);
	}

	[Fact]
	public void AttackRayTakesFiveFromThePlayerAhead ()
	{
		GameObject shooter = Make ("Shooter");
		shooter.AddComponent<Shoot> ();
		// A new GameObject faces +z, so the player at z = 10 is straight ahead. The collider is
		// what the attack ray can hit.
		GameObject player = Make ("Player", 0, 10);
		player.tag = "Player";
		player.AddComponent<SphereCollider> ();
		Health health = player.AddComponent<Health> ();
		shooter.SendMessage ("attack");
		Assert.Equal (95, health.healthPlayer);
	}

	[Fact]
	public void ScoreSystemShowsTheScoreAndSpawnsAnEnemyAfterAKill ()
	{
		ScoreSystem system = Make ("ScoreSystem").AddComponent<ScoreSystem> ();
		system.sText = system.gameObject.AddComponent<Text> ();
		system.Enemy = Make ("Enemy", 30, 30);
		system.spawnPoints = Points (10, 0);
		system.AttackPointArray = Points (10, 5);
		// The score shows "0" from the first frame, before any kill.
		EngineHost.Frame (0.02f);
		Assert.Equal ("0", system.sText.text);

		Fire (Gangster (typeof(Gangster1Kill)), 3);
		EngineHost.Frame (0.02f);
		Assert.Equal ("1", system.sText.text);
		// With a single spawn point, the clone's position is fixed.
		Assert.Equal (new Vector3 (10, 0, 0), GameObject.Find ("Enemy(Clone)").transform.position);
		Assert.True (ScoreSystem.respawned);
	}

	[Fact]
	public void ScoreOnKillAddsTenForAContactWithBulletEnemyTag ()
	{
		ScoreOnKill score = Make ("Player").AddComponent<ScoreOnKill> ();
		// The contact is matched by its name. Its tag stays "Untagged".
		string printed = Printed (() => score.SendMessage ("OnCollisionEnter", Contact ("Untagged", "BulletEnemyTag")));
		Assert.Contains ("Collision with Enemy", printed);
		// The score field is private, so it is read by reflection.
		Assert.Equal (10, typeof(ScoreOnKill).GetField ("score", BindingFlags.Instance | BindingFlags.NonPublic).GetValue (score));
	}
}
