/*
 * Keeps an enemy's hit points; when ApplyDamage drives them to zero it sends Die, which shows
 * blood, plays the death animation, sets the static deadcount, scores one kill on the player and
 * destroys the object after five seconds. Update then waits timer seconds, runs the level-complete
 * sequence once and disables itself. Start does not touch the panel or the touch controls, so they
 * start as the scene sets them.
 */
using UnityEngine;
using GoogleMobileAds.Api;



public class RunningGangkill : MonoBehaviour {
	
	private InterstitialAd interstitial;
	
	public static bool deadcount = false;
	
	public bool hit;
	
	public Animator EnemyAnim;
	
	public float hitPoints = 300.0f;
	 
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
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(dead)
		{
			
			timer -= Time.deltaTime;
			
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
		
			// Disabling the script stops Update, so the ad, panel and PlayerPrefs write happen
			// once. The timer reset to 2 matters only if the script is enabled again.
			enabled = false;
		}}
		
		 
	}
	
	
	
	public void ApplyDamage (float damage) 
	{
		// Example: starting from 300 hit points, two hits of 120 leave 180 and then 60; a third
		// hit would go below zero, so it clamps to 0 and triggers Die.
		if (hitPoints-damage>0)
		{
		hitPoints -= damage;
		}
		else 
		{
		hitPoints = 0;
		}
		
		// SendMessage runs Die at once, and Die sets dead, so a second lethal hit finds dead true
		// and sends nothing.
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
		
		dead=true;
		// Static flag read by BridgeRunningScript. Start clears it.
		deadcount = true;
		RespawnManager.respawned = false;
		
		GameObject.Find("!!!FPS Player").GetComponent<FirstPersonController>().ScoreOnKill(1);
		
		Destroy(gameObject,5);
		deadcount = true;
	}
}
