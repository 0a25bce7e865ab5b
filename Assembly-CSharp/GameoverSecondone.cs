/*
 * Tracks an enemy's hit points and, when they reach zero, plays its death, reports a kill to the
 * player object, clears RespawnManager.respawned and destroys the body after 5 seconds. Two
 * seconds after the death, Update shows a preloaded interstitial ad if it is ready, opens the
 * level-complete panel and slows time to 0.1. It then stores 1 under the current level's name in
 * PlayerPrefs and disables itself, so the sequence runs once.
 */
using UnityEngine;
using GoogleMobileAds.Api;

using UnityEngine.UI;

public class GameoverSecondone : MonoBehaviour
{

	InterstitialAd interstitial;
	public bool adBool = true;
	
	public bool hit;
	
	public Animator EnemyAnim;
	
	public static bool deadcount=false;
	
	public bool dead;
	public GameObject blood;	
	
	public GameObject GameCompletePanel;
	public GameObject TouchMobGui;
	
	public float hitPoints = 300.0f;
	public float timer = 2f;
	void Start ()
	{
		adBool = true;
		// The ad is requested at scene start so it can load during play; if it is not loaded when
		// the countdown ends, no ad is shown and the rest of the sequence still runs.
		interstitial = new InterstitialAd ("ca-app-pub-0000000000000000/0000000000");
		AdRequest request = new AdRequest.Builder ().Build ();  
		interstitial.LoadAd (request);
		
		
		TouchMobGui.SetActive (true);
		GameCompletePanel.SetActive (false);
	}
	
	void Update ()
	{
		if (dead) {
			// deltaTime is scaled, so this counts game seconds, not real ones.
			timer -= Time.deltaTime;
			if (timer <= 0) {
				
				adBool = true;
				if (adBool == true && interstitial.IsLoaded ()) {
					interstitial.Show ();
					adBool = false;
		        }
				GameCompletePanel.SetActive (true);
				Time.timeScale = 0.1f;
				TouchMobGui.SetActive (false);
				
				// Only scene names Level01 to Level10 are recorded; any other name leaves
				// PlayerPrefs unchanged.
				if (Application.loadedLevelName == "Level01") {
					PlayerPrefs.SetInt ("Level01", 1);
				} else if (Application.loadedLevelName == "Level02") {
					PlayerPrefs.SetInt ("Level02", 1);
				} else if (Application.loadedLevelName == "Level03") {
					PlayerPrefs.SetInt ("Level03", 1);
				} else if (Application.loadedLevelName == "Level04") {
					PlayerPrefs.SetInt ("Level04", 1);
				} else if (Application.loadedLevelName == "Level05") {
					PlayerPrefs.SetInt ("Level05", 1);
				} else if (Application.loadedLevelName == "Level06") {
					PlayerPrefs.SetInt ("Level06", 1);
				} else if (Application.loadedLevelName == "Level07") {
					PlayerPrefs.SetInt ("Level07", 1);
				} else if (Application.loadedLevelName == "Level08") {
					PlayerPrefs.SetInt ("Level08", 1);
				} else if (Application.loadedLevelName == "Level09") {
					PlayerPrefs.SetInt ("Level09", 1);
				} else if (Application.loadedLevelName == "Level10") {
					PlayerPrefs.SetInt ("Level10", 1);
				}
				// Turning this script off makes the whole block run only once per death.
				timer = 2f;
				enabled = false;	
			}
		}
	}
		
		
	
	
	/// <summary>
	/// Clamps at zero. With 300 points, damage 120 leaves 180; then damage 200 gives 180 − 200 =
	/// −20, which is stored as 0 and triggers Die.
	/// </summary>
	public  void ApplyDamage(float damage)
	{
		if (hitPoints - damage > 0)
		{
			hitPoints = hitPoints - damage;
		}
		else
		{
			hitPoints = 0;
		}
		
		
		if (hitPoints <= 0 && !dead)
		{
			
			// SendMessage calls Die on every component of this GameObject that has one; the dead
			// check keeps later hits from sending it again.
			SendMessage("Die");
			
		}
		
	}
	
	
	
	
	
	public void Die()
	{
		// Requires a RunningGangster component on the same object, or this call throws before the
		// death runs.
		GetComponent<RunningGangster>().enabled = false;

		blood.SetActive(true);
		Debug.Log(hitPoints);	
		EnemyAnim.SetBool("Die", true);
		EnemyAnim.SetBool("Run", false);
		EnemyAnim.SetBool("Idle", false);
		dead = true;
		
		deadcount = true;
		
		// Clearing this static makes RespawnManager spawn one new enemy on its next Update.
		RespawnManager.respawned = false;
		
		GameObject.Find("!!!FPS Player").GetComponent<FirstPersonController>().ScoreOnKill(1);
		
		Destroy(gameObject, 5.0f);
		deadcount = true;
		
		
	}
	
}
