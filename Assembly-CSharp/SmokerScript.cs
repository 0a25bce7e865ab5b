using UnityEngine;

using GoogleMobileAds.Api;

using UnityEngine.UI;

public class SmokerScript : MonoBehaviour
{
	
	InterstitialAd interstitial;
	
	public bool hit;
	public Animator EnemyAnim;
	public static bool deadcount=false;
	public GameObject GameCompletePanel;
	
	/// <summary>
	/// Static, so AfterShootRun can read it. It stays set after the win sequence until Start clears it.
	/// </summary>
	public static bool dead;
	public GameObject blood;	
	public GameObject TouchMobGui;
	
	public float hitPoints = 300.0f;
	public float timer = 2f;
	public bool adBool = true;
	// Use this for initialization
	void Start ()
	{
		adBool = true;
		// The interstitial is requested at Start so it can be ready on death.
		interstitial = new InterstitialAd ("ca-app-pub-0000000000000000/0000000000");
		AdRequest request = new AdRequest.Builder ().Build ();  
		interstitial.LoadAd (request);
		
		// Resets time scale, which a previous level's win sequence may have left at 0.1, and the
		// dead flag that a previous play left set.
		Time.timeScale = 1;
		dead = false;
		EnemyAnim.SetBool ("Smoke", true);
		GameCompletePanel.SetActive (false);
		TouchMobGui.SetActive (true);
	}
	
	// Update is called once per frame
	void Update ()
	{
		// The win sequence runs 2 scaled seconds after death. It shows the ad if loaded, opens the
		// panel, slows time to 0.1 and hides touch controls.
		if (dead) {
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
				
				// Saves the current scene, if named Level01 to Level10, as cleared with value 1.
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
				// Turning this script off ends the sequence, so it runs once. The static dead stays set
				// until a scene's Start clears it.
				timer = 2f;
				enabled = false;	
			}
		}
	}
	
	
	public void ApplyDamage (float damage)
	{
		// Health is clamped at 0. A hit of 300 or more kills at once.
		if (hitPoints - damage > 0) {
			hitPoints = hitPoints - damage;
		} else {
			hitPoints = 0;
		}
		
		
		// The dead guard stops Die being sent again, also after the sequence has run.
		if (hitPoints <= 0 && !dead) {
			
			SendMessage ("Die");
			
		}
		
	}
	
	
	
	public void Die ()
	{
		
		Debug.Log (dead);
		blood.SetActive (true);
		EnemyAnim.SetBool ("Smoke", false);
		EnemyAnim.SetBool ("Die", true);
		dead = true;

		deadcount = true;

		// Requests one spawn from RespawnManager.
		RespawnManager.respawned = false;
		// The player must be named "!!!FPS Player" and have a FirstPersonController.
		GameObject.Find ("!!!FPS Player").GetComponent<FirstPersonController> ().ScoreOnKill (1);
		
		// This body stays 10 seconds, longer than the 2-second win delay.
		Destroy (gameObject, 10.0f);
		deadcount = true;
	}
}
