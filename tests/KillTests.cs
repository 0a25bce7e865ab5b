using System;
using UnityEngine;
using Xunit;

/// <summary>
/// Kills that do not end the level.
/// </summary>
public class KillTests : SceneTest
{
	[Fact]
	public void GangsterkillRevealsGangster2AndAnotherRunnerAndStopsTheWalkers ()
	{
		GameObject body = null;
		Gangsterkill kill = null;
		MakeanotherRun another = null;
		Behaviour[] walkers = null;
		// The builder runs on every load and reassigns these captured variables. After a reload
		// they refer to the new scene's objects.
		EngineHost.Register ("Level07", () => {
			Player ();
			body = Make ("Gangster");
			kill = body.AddComponent<Gangsterkill> ();
			kill.EnemyAnim = AnimatorOf (body);
			kill.blood = Make ("Blood", active: false);
			kill.Gangster2 = Make ("Gangster2");
			another = Make ("Runner").AddComponent<MakeanotherRun> ();
			another.Enenmy1 = Make ("Enemy1", active: false);
			walkers = new[] {
				Walker (typeof(NewGangsterScript), Make ("Walker"), 0, 9),
				Walker (typeof(NewGangsterScript1), Make ("Walker"), 0, 9),
				Walker (typeof(RunningScript), Make ("Walker"), 0, 9)
			};
		});
		Application.LoadLevel ("Level07");
		EngineHost.Run (1);
		Assert.False (kill.Gangster2.activeSelf);

		// Three shots of 100 kill the gangster.
		Fire (body, 3);
		EngineHost.Frame (0.02f);
		Assert.True (kill.Gangster2.activeSelf);
		Assert.True (another.Enenmy1.activeSelf);
		Assert.All (walkers, walker => Assert.False (walker.enabled));
		// The score is a static on WalkingScript, shared by every kind of kill.
		Assert.Equal (1, WalkingScript.score);

		// A replay hides Gangster2 again and the walkers go on.
		Application.LoadLevel ("Level07");
		EngineHost.Run (1);
		Assert.False (kill.Gangster2.activeSelf);
		Assert.All (walkers, walker => Assert.True (walker.enabled));
	}

	[Theory]
	[InlineData (typeof(Gangster1Kill))]
	[InlineData (typeof(LondonRunningScript))]
	public void GangsterKillScoresAsksForAnEnemyAndStopsItsRun (Type kind)
	{
		GameObject body = Gangster (kind);
		EngineHost.Run (1);
		Fire (body, 3);
		Assert.Equal (1, WalkingScript.score);
		// SceneTest sets the flag to true. The kill clears it, which is the request for an enemy.
		Assert.False (RespawnManager.respawned);
		Assert.False (body.GetComponent<RunningGangster> ().enabled);
		Assert.True (body.GetComponent<Animator> ().GetBool ("Die"));
		// The body is removed about 5 s after the kill.
		EngineHost.Run (5.1f);
		Assert.Null (GameObject.Find ("Gangster"));
	}

	/// <summary>
	/// Counts the "Die" messages sent to its GameObject.
	/// </summary>
	class DieCounter : MonoBehaviour
	{
		public int dies;

		void Die ()
		{
			dies++;
		}
	}

	[Fact]
	public void AddForcePushesForwardOnTheKillingHitAndSendsDie ()
	{
		GameObject body = Make ("Crate");
		AddForce force = body.AddComponent<AddForce> ();
		Rigidbody rigidbody = body.AddComponent<Rigidbody> ();
		DieCounter counter = body.AddComponent<DieCounter> ();
		// 300 damage leaves the crate alive: no push and no "Die".
		Fire (body, 1, 300);
		Assert.Equal (Vector3.zero, rigidbody.velocity);
		Assert.Equal (0, counter.dies);

		Fire (body, 1, 400);
		// The total of 700 exceeds the hit points, which stop at 0.
		Assert.Equal (0, force.hitPoints);
		Assert.Equal (new Vector3 (0, 0, 1600), rigidbody.velocity);
		Assert.Equal (1, counter.dies);
	}

	[Fact]
	public void EnemyDamageKillSwitchesThePatrolToWalkingScriptOncePerKill ()
	{
		GameObject body = Make ("Patrol");
		body.AddComponent<EnemyDamage> ();
		body.AddComponent<PetrollingenemySHoot> ();
		Behaviour walking = Walker (typeof(WalkingScript), body, 0, 9);
		// WalkingScript starts off. The kill is what turns it on in place of the patrol.
		walking.enabled = false;
		Behaviour patrol = Walker (typeof(walkingnew), body, 0, 9);
		EngineHost.Run (1);
		Fire (body, 3);
		EngineHost.Frame (0.02f);
		Assert.True (walking.enabled);
		Assert.False (patrol.enabled);
		Assert.False (EnemyDamage.deadcount);

		// Shots at the dead enemy report no second kill.
		patrol.enabled = true;
		Fire (body, 3);
		EngineHost.Frame (0.02f);
		Assert.True (patrol.enabled);
	}
}
