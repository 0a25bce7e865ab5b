using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Builds scenes in code, as a level's set-up joins the scripts. Each test starts from an empty
/// engine and the scripts' shared flags at their first values.
/// </summary>
public abstract class SceneTest
{
	protected SceneTest ()
	{
		EngineHost.Reset ();
		RunningGangkill.deadcount = DieKillRun.deadcount = GameoverSecondone.deadcount = false;
		NewExplode.deadcount = NewExplode.itExplodes = NewExplode.dead = false;
		NewExplode.hitPoints = 300;
		SmokerScript.deadcount = SmokerScript.dead = TalkgangsterRunKill.deadcount = false;
		Gangsterkill.deadcount = Gangster1Kill.deadcount1 = LondonRunningScript.deadcount = false;
		EnemyDamage.deadcount = CrowdScript.taxiReached = RunningGangster.taxiReached = false;
		RespawnManager.respawned = ScoreSystem.respawned = true;
		WalkingScript.score = 0;
	}

	protected static GameObject Make (string name, float x = 0, float z = 0, bool active = true)
	{
		GameObject made = new GameObject (name);
		made.transform.position = new Vector3 (x, 0, z);
		made.SetActive (active);
		return made;
	}

	/// <summary>
	/// Points on the ground, given as x, z pairs.
	/// </summary>
	protected static Transform[] Points (params float[] xz)
	{
		Transform[] points = new Transform[xz.Length / 2];
		for (int i = 0; i < points.Length; i++)
			points [i] = Make ("Point" + i, xz [2 * i], xz [2 * i + 1]).transform;
		return points;
	}

	protected static void Shoot (GameObject target, int shots, float damage = 100f)
	{
		for (int i = 0; i < shots; i++)
			target.SendMessage ("ApplyDamage", damage);
	}
}
