/*
 * Tests the movement scripts on their own, with bodies, waypoints, cars and passengers made by the
 * SceneTest helpers, and time advanced by EngineHost.Run. The cases covered are: walkers
 * patrolling and wrapping their points, cars driving a route once and then an alternate one, a
 * tanker reacting to a bullet, passengers walking to a taxi and boarding it, and contacts with the
 * wrong tag being ignored.
 */
using System;
using UnityEngine;
using Xunit;

public class MovementTests : SceneTest
{
	[Theory]
	[InlineData (typeof(BridgeRunningScript))]
	[InlineData (typeof(GangsterPetrolling))]
	[InlineData (typeof(NewGangsterScript))]
	[InlineData (typeof(NewGangsterScript1))]
	[InlineData (typeof(RunAndDie))]
	[InlineData (typeof(RunAndDie1))]
	[InlineData (typeof(RunningScript))]
	[InlineData (typeof(walkingnew))]
	[InlineData (typeof(WalkingScript))]
	public void WalkerWaitsAtAPointGoesToTheNextAndWrapsToTheFirst (Type kind)
	{
		GameObject body = Make ("Walker");
		// Two points, at z = 2.01 and z = -2.01, on the line through the start.
		dynamic walker = Walker (kind, body, 0, 2.01f, 0, -2.01f);
		walker.idleTime = 0.5f;
		// RunAndDie calls its speed field RunSpeed, and the others call it runSpeed; reflection
		// sets it to 1 unit per second in every case.
		kind.GetField (kind == typeof(RunAndDie) ? "RunSpeed" : "runSpeed").SetValue (walker, 1f);

		// Within a unit of the first point after about 1 s, it waits there.
		EngineHost.Run (1.3f);
		Assert.Equal (0, walker.index);
		Assert.InRange (body.transform.position.z, 0.95f, 1.1f);
		// After 1.7 s in all, the 0.5 s wait has passed and the index has moved on to the second
		// point.
		EngineHost.Run (0.4f);
		Assert.Equal (1, walker.index);
		// After 2.1 s more, the walker has gone past z = 0 toward the second point, and its index
		// has wrapped back to 0.
		EngineHost.Run (2.1f);
		Assert.Equal (0, walker.index);
		Assert.True (body.transform.position.z < 0);
	}

	[Fact]
	public void CarWalkAndNewcarwalkDriveTheirRouteOnceAndTurnThemselvesOff ()
	{
		GameObject car = Make ("Car");
		// The route goes to (0,3) and then (3,3); the alternate route to (3,0) starts turned off,
		// so only CarWalk drives at first.
		Behaviour route = Walker (typeof(CarWalk), car, 0, 3, 3, 3);
		Behaviour alternate = Walker (typeof(newcarwalk), car, 3, 0);
		alternate.enabled = false;
		EngineHost.Run (6);
		Assert.False (route.enabled);
		// The index ends at 2, one past the last point, once the route is done and the script has
		// disabled itself.
		Assert.Equal (2, ((CarWalk)route).index);
		Assert.InRange (Vector3.Distance (car.transform.position, new Vector3 (3, 0, 3)), 0, 1);

		// The alternate route starts from where CarWalk stopped and ends near (3,0,0).
		alternate.enabled = true;
		EngineHost.Run (4);
		Assert.False (alternate.enabled);
		Assert.InRange (Vector3.Distance (car.transform.position, new Vector3 (3, 0, 0)), 0, 1);
	}

	[Fact]
	public void AlternatewaySwitchesBothCarsOnceAnExplosionBeatsTheTimer ()
	{
		// This route has a timer of 4 and no cars; the second route keeps its default timer and
		// holds both cars.
		AlternateWayPoint late = Make ("Route").AddComponent<AlternateWayPoint> ();
		late.timer = 4;
		AlternateWayPoint way = Make ("Route").AddComponent<AlternateWayPoint> ();
		way.car1 = Car ();
		way.car2 = Car ();
		EngineHost.Frame (0.02f);
		// Before any explosion, Alternateway leaves explodebfrtime false and the cars on CarWalk.
		way.SendMessage ("Alternateway");
		Assert.False (way.explodebfrtime);
		Assert.True (way.car1.GetComponent<CarWalk> ().enabled);

		NewExplode.itExplodes = true;
		// Once the static explosion flag is set, the next frame prints missionfailed, and the
		// route with timer 4 still does not count the explosion as before its time.
		Assert.Contains ("missionfailed", Printed (() => EngineHost.Frame (0.02f)));
		Assert.False (late.explodebfrtime);
		way.SendMessage ("Alternateway");
		foreach (GameObject car in new[] { way.car1, way.car2 }) {
			Assert.False (car.GetComponent<CarWalk> ().enabled);
			Assert.True (car.GetComponent<newcarwalk> ().enabled);
		}
	}

	[Fact]
	public void BulletHitShowsTheExplosiveAndStopsCar1 ()
	{
		ExplodeScript explode = Make ("Tanker").AddComponent<ExplodeScript> ();
		explode.car1 = Car ();
		// The Animation is added turned off, so it being enabled afterwards shows the bullet hit
		// turned it on.
		explode.car1.AddComponent<Animation> ().enabled = false;
		explode.explosive = Make ("Explosive", active: false);
		explode.SendMessage ("OnCollisionEnter", Contact ("bullet"));
		Assert.True (explode.explosive.activeSelf);
		Assert.False (explode.car1.GetComponent<CarWalk> ().enabled);
		Assert.True (explode.car1.GetComponent<Animation> ().enabled);
	}

	[Theory]
	[InlineData (typeof(CrowdScript))]
	[InlineData (typeof(RunningGangster))]
	public void PassengerWaitsFacingTheTaxiThenBoardsAndLeavesByTheDoor (Type kind)
	{
		GameObject body = Make ("Passenger");
		dynamic passenger = Passenger (kind, body);
		Animator anim = passenger.PassengerAnim;
		EngineHost.Run (2);
		// The destination is at z = 6 and the taxi at (6,6). After 2 s the passenger stands idle
		// near z = 4, facing along (6,0,2), which points from there toward the taxi.
		Assert.InRange (body.transform.position.z, 3.9f, 4.2f);
		Assert.True (anim.GetBool ("Idle"));
		Assert.InRange (Vector3.Dot (body.transform.forward, new Vector3 (6, 0, 2).normalized), 0.99f, 1.01f);

		// taxiReached is static, so it is set with a null instance, which affects every passenger
		// of that kind.
		kind.GetField ("taxiReached").SetValue (null, true);
		EngineHost.Run (2);
		Assert.False (anim.GetBool ("Idle"));
		Assert.Equal (new Vector3 (6, 0, 6), body.transform.position);

		GameObject door = passenger.khassiDoor;
		// A trigger contact with the door's collider removes the passenger and starts the
		// doorClosing clip on the door.
		body.SendMessage ("OnTriggerEnter", door.GetComponent<Collider> ());
		EngineHost.Frame (0.02f);
		Assert.Null (GameObject.Find ("Passenger"));
		Assert.True (door.GetComponent<Animation> ().IsPlaying ("doorClosing"));
	}

	[Fact]
	public void ContactsOfAnotherKindAreIgnored ()
	{
		dynamic dropping = Passenger (typeof(CrowdScript), Make ("Passenger"));
		// While isDroping is set, a contact with the door neither removes the passenger nor closes
		// the door.
		dropping.isDroping = true;
		GameObject door = dropping.khassiDoor;
		dropping.SendMessage ("OnTriggerEnter", door.GetComponent<Collider> ());
		EngineHost.Frame (0.02f);
		Assert.NotNull (GameObject.Find ("Passenger"));
		Assert.False (door.GetComponent<Animation> ().IsPlaying ("doorClosing"));

		ScoreOnKill score = Make ("Player").AddComponent<ScoreOnKill> ();
		// A contact named Bullet but tagged Untagged prints nothing, which shows ScoreOnKill goes
		// by the tag and not the name.
		Assert.Equal ("", Printed (() => score.SendMessage ("OnCollisionEnter", Contact ("Untagged", "Bullet"))));

		HideGangsterKill hiding = Make ("Hiding").AddComponent<HideGangsterKill> ();
		hiding.SendMessage ("OnCollisionEnter", Contact ("Wall"));
		Assert.False (hiding.dead);
	}
}
