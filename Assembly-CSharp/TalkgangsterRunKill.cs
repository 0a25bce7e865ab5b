/*
 * Keeps an enemy's hit points; a hit that drives them to zero sends Die, which shows blood, clears
 * the Run and Yelling animator flags, plays the death animation, sets the static deadcount that
 * RunAndDie reads, scores one kill and destroys the object five seconds later. Start loads an
 * interstitial ad and shows the touch controls with the completion panel hidden. After the kill,
 * Update waits timer seconds, then shows the ad if loaded, opens the panel, drops the timescale to
 * 0.1, hides the touch controls and stores 1 for the current level name.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class TalkgangsterRunKill : MonoBehaviour {
	
	private InterstitialAd interstitial;
	
	public static bool deadcount;
	
	public static bool ishit = false;
	
	public bool hit;
	
	public Animator EnemyAnim;
	
	public float hitPoints = 600.0f;
	 
    public bool dead; 
	
	public GameObject blood;
	
	public GameObject GameCompletePanel;
	
	public GameObject TouchMobGui;
	
	public float timer = 2.0f;
	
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
		
		if(dead)
		{
			
			timer -= Time.deltaTime;
			
		// Runs once after the delay, because this script turns itself off at the end.
		if(timer <= 0)
		{
			
			// sHOW Ad
			adBool = true;
				// Am I ready to show the ad?
				if (adBool && interstitial.IsLoaded()) {
  					interstitial.Show();
					adBool = false;
				}
			
			GameCompletePanel.SetActive(true);
			
			Time.timeScale = 0.1f;
			
			TouchMobGui.SetActive(false);
			
			// Each scene from Level01 to Level10 gets its own PlayerPrefs key set to 1; any other
			// scene name writes nothing, though the panel and the ad still appear.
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
		
			enabled = false;
		}}
		
		
		 
	}
	
	
	
	public void ApplyDamage (float damage) 
	{
		// Example: 600 hit points take two hits of 250 and drop to 350, then 100; a third hit of
		// 250 would go negative, so hitPoints clamps to 0.
		if (hitPoints-damage>0)
		{
		hitPoints -= damage;
		}
		else 
		{
		hitPoints = 0;
		}
		
		// Die sets dead during the SendMessage call, so a later lethal hit skips this block.
		if (hitPoints <= 0.0f && !dead)
		{
			
			SendMessage ("Die");
			
		}
	}
	
	
    public void Die () 
	{
		blood.SetActive(true);
		
		Debug.Log(hitPoints);
		
		EnemyAnim.SetBool("Die",true);
		
		EnemyAnim.SetBool("Run",false);
		
		EnemyAnim.SetBool("Yelling",false);
		
		dead=true;
		deadcount = true;
		RespawnManager.respawned = false;
		
		GameObject.Find("!!!FPS Player").GetComponent<FirstPersonController>().ScoreOnKill(1);
		
		Destroy(gameObject,5);
		deadcount = true;
	}
}
