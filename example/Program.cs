// The start: plays the engine's part for the game's scripts and no more. It builds the main menu
// and Level01 in code, as their scenes would, runs the frames, presses Play and fires the player's
// shots, then prints what the scripts did.
using System;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;

GameObject target = null, panel = null;
Text scoreText = null;
EngineHost.Register ("Level01", () => {
	GameObject player = Make ("!!!FPS Player", 0, -5);
	player.AddComponent<FirstPersonController> ();
	player.AddComponent<Health> ();

	target = Make ("Gangster", 0, 0);
	RunningGangkill kill = target.AddComponent<RunningGangkill> ();
	kill.EnemyAnim = target.AddComponent<Animator> ();
	kill.blood = Make ("Blood", 0, 0);
	kill.blood.SetActive (false);
	kill.GameCompletePanel = panel = Make ("GameCompletePanel", 0, 0);
	panel.SetActive (false);
	kill.TouchMobGui = Make ("TouchMobGui", 0, 0);
	BridgeRunningScript run = target.AddComponent<BridgeRunningScript> ();
	run.GangsterNigga = kill.EnemyAnim;
	run.runSpeed = 3;
	run.WayPoints = new[] { Make ("WayPoint1", 0, 10).transform, Make ("WayPoint2", 10, 10).transform, Make ("WayPoint3", 10, 0).transform };

	GameObject score = Make ("ScoreSystem", 0, 0);
	ScoreSystem scoreSystem = score.AddComponent<ScoreSystem> ();
	scoreSystem.sText = scoreText = score.AddComponent<Text> ();
	scoreSystem.Enemy = Make ("Enemy", 20, 20);
	scoreSystem.spawnPoints = new[] { Make ("SpawnPoint", 20, 0).transform };
	scoreSystem.AttackPointArray = new Transform[0];
});

MainMenu menu = Make ("MainMenu", 0, 0).AddComponent<MainMenu> ();
menu.loadingScreenPanel = Make ("LoadingScreenPanel", 0, 0);
menu.SoundOnButton = Make ("SoundOnButton", 0, 0);
menu.SoundOffButton = Make ("SoundOffButton", 0, 0);
menu.sound = Make ("Sound", 0, 0);
EngineHost.Frame (0.02f);
Console.WriteLine ("Main menu: loading panel shows: " + menu.loadingScreenPanel.activeSelf);
EngineHost.Run (9);
Console.WriteLine ("After 9 s: loading panel shows: " + menu.loadingScreenPanel.activeSelf);

menu.Play ();
Console.WriteLine ("Play pressed: loaded level " + Application.loadedLevelName);
for (int second = 1; second <= 4; second++) {
	EngineHost.Run (1);
	Console.WriteLine ("After " + second + " s the target is at " + target.transform.position);
}
for (int shot = 1; shot <= 3; shot++) {
	Console.WriteLine ("Shot " + shot);
	target.SendMessage ("ApplyDamage", 100f);
}
EngineHost.Run (3);

Console.WriteLine ("Target hit points: " + target.GetComponent<RunningGangkill> ().hitPoints);
Console.WriteLine ("Complete panel shows: " + panel.activeSelf);
Console.WriteLine ("Ad shown: " + (InterstitialAd.shown > 0));
Console.WriteLine ("Time scale: " + Time.timeScale);
Console.WriteLine ("PlayerPrefs Level01: " + PlayerPrefs.GetInt ("Level01"));
Console.WriteLine ("Score text: " + scoreText.text);

static GameObject Make (string name, float x, float z)
{
	GameObject made = new GameObject (name);
	made.transform.position = new Vector3 (x, 0, z);
	return made;
}
