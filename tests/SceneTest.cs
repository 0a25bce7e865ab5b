using System;
using System.IO;
using System.Reflection;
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

	protected static void Fire (GameObject target, int shots, float damage = 100f)
	{
		for (int i = 0; i < shots; i++)
			target.SendMessage ("ApplyDamage", damage);
	}

	protected static Collision Contact (string tag, string name = "Contact")
	{
		GameObject other = Make (name);
		other.tag = tag;
		return new Collision (other.AddComponent<SphereCollider> ());
	}

	protected static GameObject Player ()
	{
		GameObject player = Make ("!!!FPS Player");
		player.AddComponent<FirstPersonController> ();
		player.AddComponent<Health> ();
		return player;
	}

	protected static Animator AnimatorOf (GameObject body)
	{
		return body.GetComponent<Animator> () ?? body.AddComponent<Animator> ();
	}

	/// <summary>
	/// Adds a walking script and joins its Animator and its waypoints, whatever it names them.
	/// </summary>
	protected static Behaviour Walker (Type kind, GameObject body, params float[] xz)
	{
		Component walker = body.AddComponent (kind);
		foreach (FieldInfo field in kind.GetFields ())
			if (field.FieldType == typeof(Animator))
				field.SetValue (walker, AnimatorOf (body));
			else if (field.FieldType == typeof(Transform[]))
				field.SetValue (walker, Points (xz));
		return (Behaviour)walker;
	}

	/// <summary>
	/// A CrowdScript or RunningGangster bound for a destination 6 units ahead, facing a taxi, with
	/// a door tagged "Door".
	/// </summary>
	protected static Behaviour Passenger (Type kind, GameObject body)
	{
		dynamic passenger = body.AddComponent (kind);
		passenger.PassengerAnim = AnimatorOf (body);
		passenger.DestinationPoint = Make ("Destination", 0, 6).transform;
		passenger.Target = Make ("Taxi", 6, 6).transform;
		GameObject door = passenger.khassiDoor = Make ("Door");
		door.tag = "Door";
		door.AddComponent<Animation> ();
		door.AddComponent<SphereCollider> ().isTrigger = true;
		passenger.doorClosing = new AnimationClip { name = "doorClosing" };
		return passenger;
	}

	/// <summary>
	/// A Gangster1Kill or LondonRunningScript target on a RunningGangster, with the player to score.
	/// </summary>
	protected static GameObject Gangster (Type kind)
	{
		if (GameObject.Find ("!!!FPS Player") == null)
			Player ();
		GameObject body = Make ("Gangster");
		dynamic kill = body.AddComponent (kind);
		kill.EnemyAnim = AnimatorOf (body);
		kill.blood = Make ("Blood", active: false);
		Passenger (typeof(RunningGangster), body);
		return body;
	}

	/// <summary>
	/// A car on its CarWalk route, with its alternate newcarwalk route turned off.
	/// </summary>
	protected static GameObject Car ()
	{
		GameObject car = Make ("Car");
		Walker (typeof(CarWalk), car, 0, 50);
		Walker (typeof(newcarwalk), car, 50, 0).enabled = false;
		return car;
	}

	protected static string Printed (Action action)
	{
		TextWriter console = Console.Out;
		StringWriter printed = new StringWriter ();
		Console.SetOut (printed);
		try {
			action ();
		} finally {
			Console.SetOut (console);
		}
		return printed.ToString ();
	}
}
