/*
 * Keeps an enemy's hit points; a lethal ApplyDamage sends Die, which halts RunAndDie1, plays the
 * death animation, shows blood, activates AnotherRunner, scores one kill and destroys the object
 * five seconds later. Die also sets the static deadcount that RunAndDie1 reads. Update then waits
 * timer seconds and runs the level-complete sequence: an interstitial ad if loaded, the panel,
 * slowed time, hidden touch controls and a PlayerPrefs flag for the current level.
 */
using UnityEngine;
using GoogleMobileAds.Api;



public class DieKillRun : MonoBehaviour {
	
	private InterstitialAd interstitial;
	
	public GameObject AnotherRunner;
	
	public static bool deadcount;
	
	public static bool ishit=false;
	
	public bool hit;
	
	public Animator EnemyAnim;
	
	public float hitPoints = 600.0f;
	 
    public bool dead; 
	
	public GameObject blood;
	
	public float timer = 2.0f;
	
	
	public GameObject GameCompletePanel;
	
	public GameObject TouchMobGui;
	
	public bool adBool = true;
	
	
	// Use this for initialization
	void Start () 
	{
		
		adBool = true;
		// A replayed level starts with no kill.
		deadcount = false;
		interstitial = new InterstitialAd("YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
		AdRequest request = new AdRequest.Builder().Build();
		interstitial.LoadAd(request);
		
		TouchMobGui.SetActive(true);
		GameCompletePanel.SetActive(false);
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Only Die sets dead, so the countdown starts at the kill; with timer at 2, the panel
		// appears two seconds of scaled time later.
		if(dead)
		{
			
			timer -= Time.deltaTime;
			
		if(timer <= 0)
		{
			
			//sHOW Add After Level COmplete
			
			
				// sHOW Ad
			adBool = true;
				// Am I ready to show the ad?
				if (adBool && interstitial.IsLoaded()) {
  					interstitial.Show();
					adBool = false;
				}
			
			GameCompletePanel.SetActive(true);
			
			// A timescale of 0.1 runs the game at a tenth of normal speed behind the panel, and it
			// stays that way until other code, such as RunningGangster's Start, sets it back.
			Time.timeScale = 0.1f;
			
			TouchMobGui.SetActive(false);
			
			// Only scene names Level01 to Level10 are recorded, each as 1 under a key equal to its
			// name; any other scene records nothing.
			if(Application.loadedLevelName == "Level01")
			{
				PlayerPrefs.SetInt("Level01", 1); 
			}
			else if(Application.loadedLevelName == "Level02")
			{
				PlayerPrefs.SetInt("Level02", 1); 
			}
			else if(Application.loadedLevelName == "Level03")
			{
				PlayerPrefs.SetInt("Level03", 1); 
			}
			else if(Application.loadedLevelName == "Level04")
			{
				PlayerPrefs.SetInt("Level04", 1); 
			}
			else if(Application.loadedLevelName == "Level05")
			{
				PlayerPrefs.SetInt("Level05", 1); 
			}
			else if(Application.loadedLevelName == "Level06")
			{
				PlayerPrefs.SetInt("Level06", 1); 
			}
			else if(Application.loadedLevelName == "Level07")
			{
				PlayerPrefs.SetInt("Level07", 1); 
			}
			else if(Application.loadedLevelName == "Level08")
			{
				PlayerPrefs.SetInt("Level08", 1); 
			}
			else if(Application.loadedLevelName == "Level09")
			{
				PlayerPrefs.SetInt("Level09", 1); 
			}
			else if(Application.loadedLevelName == "Level10")
			{
				PlayerPrefs.SetInt("Level10", 1); 
			}
			
			timer = 2.0f;
		
			// Turning this script off makes this block run once per death. dead stays set, so later
			// shots send no second Die.
			enabled = false;
		}}
		
		 
	}
	
	
	
	public void ApplyDamage (float damage) 
	{
		if (hitPoints-damage>0)
		{
		hitPoints -= damage;
		}
		else 
		{
		hitPoints = 0;
		}
		
		if (hitPoints <= 0.0f && !dead)
		{
			SendMessage ("Die");
		}
	}
	
	
    public void Die () 
	{
		GetComponent<RunAndDie1>().enabled = false;
		blood.SetActive(true);
		
		dead=true;
		Debug.Log(hitPoints);
		
		EnemyAnim.SetBool("Die",true);
		EnemyAnim.SetBool("Run",false);
		
		AnotherRunner.SetActive(true);
		
		dead=true;
		deadcount = true;
		RespawnManager.respawned = false;
		
		GameObject.Find("!!!FPS Player").GetComponent<FirstPersonController>().ScoreOnKill(1);
		
		Destroy(gameObject,5);
		deadcount = true;
	}
}
