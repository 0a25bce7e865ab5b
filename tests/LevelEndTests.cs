using System;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

/// <summary>
/// Targets whose end shows the ad and the complete panel, slows time and saves the level.
/// </summary>
public class LevelEndTests : SceneTest
{
	GameObject panel, touchGui, blood;
	Animator anim;

	/// <summary>
	/// What the target's own death stops or reveals, checked after the level ends.
	/// </summary>
	Action extras = () => { };

	/// <summary>
	/// The script that the target's death stops, if any.
	/// </summary>
	Behaviour runner;

	/// <summary>
	/// Loads the level with the player, the panels and a target of the kind with the scripts that
	/// its death stops, and runs its first frame.
	/// </summary>
	dynamic LoadTarget (Type kind, string level)
	{
		dynamic target = null;
		EngineHost.Register (level, () => {
			Player ();
			panel = Make ("GameCompletePanel", active: false);
			touchGui = Make ("TouchMobGui");
			GameObject body = Make ("Target");
			anim = AnimatorOf (body);
			target = body.AddComponent (kind);
			target.GameCompletePanel = panel;
			target.TouchMobGui = touchGui;
			if (kind == typeof(HideGangsterKill))
				target.Gangster = anim;
			else {
				target.EnemyAnim = anim;
				if (kind != typeof(NewExplode))
					target.blood = blood = Make ("Blood", active: false);
			}
			switch (kind.Name) {
			case "RunningGangkill":
				Behaviour bridgeRun = runner = Walker (typeof(BridgeRunningScript), body, 0, 9);
				extras = () => Assert.False (bridgeRun.enabled);
				break;
			case "DieKillRun":
				Behaviour run = runner = Walker (typeof(RunAndDie1), body, 0, 9);
				GameObject next = target.AnotherRunner = Make ("AnotherRunner", active: false);
				extras = () => {
					Assert.False (run.enabled);
					Assert.True (next.activeSelf);
				};
				break;
			case "GameoverSecondone":
				Behaviour passenger = Passenger (typeof(RunningGangster), body);
				extras = () => Assert.False (passenger.enabled);
				break;
			case "NewExplode":
				GameObject car = target.car1 = Car ();
				AnimatorOf (car).enabled = false;
				GameObject explosive = target.explosive = Make ("Explosive", active: false);
				extras = () => {
					Assert.True (explosive.activeSelf);
					Assert.False (car.GetComponent<CarWalk> ().enabled);
					Assert.True (car.GetComponent<Animator> ().enabled);
					Assert.True (NewExplode.itExplodes);
				};
				break;
			case "SmokerScript":
				extras = () => Assert.False (anim.GetBool ("Smoke"));
				break;
			case "TalkgangsterRunKill":
				Behaviour yelling = runner = Walker (typeof(RunAndDie), body, 0, 9);
				anim.SetBool ("Yelling", true);
				extras = () => {
					Assert.False (yelling.enabled);
					Assert.False (anim.GetBool ("Yelling"));
				};
				break;
			}
		});
		Application.LoadLevel (level);
		EngineHost.Frame (0.02f);
		return target;
	}

	[Theory]
	[InlineData (typeof(RunningGangkill), "Level01")]
	[InlineData (typeof(DieKillRun), "Level02")]
	[InlineData (typeof(GameoverSecondone), "Level03")]
	[InlineData (typeof(NewExplode), "Level04")]
	[InlineData (typeof(SmokerScript), "Level05")]
	[InlineData (typeof(TalkgangsterRunKill), "Level06")]
	[InlineData (typeof(HideGangsterKill), "Level10")]
	public void KilledTargetEndsTheLevelTwoSecondsLater (Type kind, string level)
	{
		dynamic target = LoadTarget (kind, level);
		bool shot = kind != typeof(HideGangsterKill);
		if (shot) {
			// Shots go on after the death: hit points stay at 0 and the kill counts once.
			Fire (target.gameObject, 8);
			Assert.Equal (0f, kind == typeof(NewExplode) ? NewExplode.hitPoints : target.hitPoints);
			Assert.Equal (1, WalkingScript.score);
			Assert.False (RespawnManager.respawned);
			Assert.True (blood == null || blood.activeSelf);
		} else
			target.SendMessage ("OnCollisionEnter", Contact ("Cube"));
		Assert.True (anim.GetBool ("Die"));

		EngineHost.Run (1.9f);
		Assert.False (panel.activeSelf);
		EngineHost.Run (0.2f);
		Assert.True (panel.activeSelf);
		Assert.False (touchGui.activeSelf);
		Assert.Equal (1, InterstitialAd.shown);
		Assert.Equal (0.1f, Time.timeScale);
		Assert.Equal (1, PlayerPrefs.GetInt (level));
		extras ();
		if (shot) {
			// A shot at the body before it is removed counts no second kill.
			Fire (target.gameObject, 1);
			Assert.Equal (1, WalkingScript.score);
		}

		// The body is removed later; the hiding gangster stays.
		EngineHost.Run (100, 0.5f);
		Assert.Equal (shot, GameObject.Find ("Target") == null);
	}

	[Theory]
	[InlineData (typeof(RunningGangkill))]
	[InlineData (typeof(DieKillRun))]
	[InlineData (typeof(NewExplode))]
	[InlineData (typeof(SmokerScript))]
	[InlineData (typeof(TalkgangsterRunKill))]
	public void ReplayedLevelStartsAfresh (Type kind)
	{
		Fire (LoadTarget (kind, "Level01").gameObject, 8);
		EngineHost.Run (2.1f);
		// Back through the menu, whose Start sets the time scale to 1.
		Time.timeScale = 1;
		Application.LoadLevel ("Level01");
		EngineHost.Run (2.1f);
		Assert.False (panel.activeSelf);
		Assert.True (runner == null || runner.enabled);
		Fire (GameObject.Find ("Target"), 1);
		Assert.Equal (1, WalkingScript.score);
	}

	[Fact]
	public void LevelOutsideLevel01To10SavesNothing ()
	{
		Fire (LoadTarget (typeof(RunningGangkill), "Bonus").gameObject, 3);
		EngineHost.Run (2.1f);
		Assert.True (panel.activeSelf);
		for (int n = 1; n <= 10; n++)
			Assert.Equal (0, PlayerPrefs.GetInt ("Level" + n.ToString ("00")));
		Assert.Equal (0, PlayerPrefs.GetInt ("Bonus"));
	}

	[Fact]
	public void CrowdKicksUntilTheSmokerDiesThenRunsToItsDestination ()
	{
		dynamic smoker = LoadTarget (typeof(SmokerScript), "Level05");
		GameObject crowd = Make ("Crowd");
		AfterShootRun run = crowd.AddComponent<AfterShootRun> ();
		run.ScaryPeople = AnimatorOf (crowd);
		run.DestinationPoint = Make ("Street", 0, 4).transform;
		EngineHost.Run (1);
		Assert.True (run.ScaryPeople.GetBool ("Kick"));
		Assert.Equal (Vector3.zero, crowd.transform.position);

		Fire (smoker.gameObject, 3);
		EngineHost.Run (1);
		Assert.True (run.ScaryPeople.GetBool ("MadRun"));
		Assert.False (run.ScaryPeople.GetBool ("Kick"));
		Assert.InRange (crowd.transform.position.z, 1.9f, 2.2f);
	}
}
