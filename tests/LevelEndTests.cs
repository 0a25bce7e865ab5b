using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

public class LevelEndTests : SceneTest
{
	[Fact]
	public void RunningGangkillKilledEndsTheLevelAndStopsItsRun ()
	{
		RunningGangkill target = null;
		GameObject panel = null, touchGui = null;
		EngineHost.Register ("Level01", () => {
			Make ("!!!FPS Player").AddComponent<FirstPersonController> ();
			panel = Make ("GameCompletePanel", active: false);
			touchGui = Make ("TouchMobGui");
			GameObject body = Make ("Target");
			target = body.AddComponent<RunningGangkill> ();
			target.EnemyAnim = body.AddComponent<Animator> ();
			target.blood = Make ("Blood", active: false);
			target.GameCompletePanel = panel;
			target.TouchMobGui = touchGui;
			BridgeRunningScript run = body.AddComponent<BridgeRunningScript> ();
			run.GangsterNigga = target.EnemyAnim;
			run.WayPoints = Points (0, 10, 10, 10);
		});
		Application.LoadLevel ("Level01");
		EngineHost.Run (1);

		Shoot (target.gameObject, 3);
		EngineHost.Run (1.9f);
		Assert.False (panel.activeSelf);
		EngineHost.Run (0.2f);

		Assert.True (panel.activeSelf);
		Assert.False (touchGui.activeSelf);
		Assert.Equal (1, InterstitialAd.shown);
		Assert.Equal (0.1f, Time.timeScale);
		Assert.Equal (1, PlayerPrefs.GetInt ("Level01"));
		Assert.Equal (1, WalkingScript.score);
		Assert.False (target.GetComponent<BridgeRunningScript> ().enabled);
	}
}
