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
	public void RespawnManagerSpawnsOneEnemyAtItsSpawnPointPerKill ()
	{
		RespawnManager manager = Make ("RespawnManager", 10, 0).AddComponent<RespawnManager> ();
		manager.EnemyAnim = AnimatorOf (manager.gameObject);
		manager.spawnPoints = Points (10, 0);
		manager.AttackPointArray = Points (10, 5);
		manager.Enemy = Make ("Enemy", 30, 30);
		Fire (Gangster (typeof(Gangster1Kill)), 3);
		EngineHost.Run (1);
		GameObject first = GameObject.Find ("Enemy(Clone)");
		Assert.InRange (Vector3.Distance (first.transform.position, new Vector3 (10, 0, 0)), 0, 0.1f);
		Assert.True (manager.EnemyAnim.GetBool ("Run"));
		Assert.True (RespawnManager.respawned);

		first.name = "First";
		EngineHost.Run (1);
		Assert.Null (GameObject.Find ("Enemy(Clone)"));
		Fire (Gangster (typeof(Gangster1Kill)), 3);
		EngineHost.Frame (0.02f);
		Assert.NotNull (GameObject.Find ("Enemy(Clone)"));
	}

	[Fact]
	public void RespawnedEnemyRunsToItsAttackPointThenFacesTheHitPointAndShoots ()
	{
		GameObject enemy = Make ("Enemy");
		RespawnedEnemyScript script = enemy.AddComponent<RespawnedEnemyScript> ();
		script.EnemyAnim = AnimatorOf (enemy);
		script.attackPoint = Points (0, 10);
		script.raycastEmitter = enemy;
		Make ("Player", 10, 10).tag = "Hit Point";
		EngineHost.Run (1);
		Assert.True (script.EnemyAnim.GetBool ("Run"));
		Assert.False (script.EnemyAnim.GetBool ("Shoot"));

		EngineHost.Run (3.5f);
		Assert.False (script.EnemyAnim.GetBool ("Run"));
		Assert.True (script.EnemyAnim.GetBool ("Shoot"));
		Vector3 toHitPoint = (new Vector3 (10, 0, 10) - enemy.transform.position).normalized;
		Assert.InRange (Vector3.Dot (enemy.transform.forward, toHitPoint), 0.99f, 1.01f);
	}

	[Fact]
	public void AttackRayTakesFiveFromThePlayerAhead ()
	{
		GameObject shooter = Make ("Shooter");
		shooter.AddComponent<Shoot> ();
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
		EngineHost.Frame (0.02f);
		Assert.Equal ("0", system.sText.text);

		Fire (Gangster (typeof(Gangster1Kill)), 3);
		EngineHost.Frame (0.02f);
		Assert.Equal ("1", system.sText.text);
		Assert.Equal (new Vector3 (10, 0, 0), GameObject.Find ("Enemy(Clone)").transform.position);
		Assert.True (ScoreSystem.respawned);
	}

	[Fact]
	public void ScoreOnKillAddsTenForAContactWithBulletEnemyTag ()
	{
		ScoreOnKill score = Make ("Player").AddComponent<ScoreOnKill> ();
		string printed = Printed (() => score.SendMessage ("OnCollisionEnter", Contact ("Untagged", "BulletEnemyTag")));
		Assert.Contains ("Collision with Enemy", printed);
		Assert.Equal (10, typeof(ScoreOnKill).GetField ("score", BindingFlags.Instance | BindingFlags.NonPublic).GetValue (score));
	}
}
