using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Explosive target whose death blows up car1 and ends the level. Its hit points and dead flag are
/// static.
/// </summary>
public class NewExplode : MonoBehaviour {
	
	private InterstitialAd interstitial;
	
	public static bool deadcount;
	
	public static bool ishit = false;
	
	public bool hit;
	
	public Animator EnemyAnim;
	
	/// <summary>
	/// Static, so every instance shares one pool. Start fills it again when a scene loads.
	/// </summary>
	public static float hitPoints = 300.0f;
	 
	public GameObject car1;
	
	public GameObject car2;
	
	public GameObject explosive;
	
	/// <summary>
	/// Read by AlternateWayPoint. Once set true, it stays set until a scene's Start clears it.
	/// </summary>
	public static bool itExplodes;
	
	public GameObject TouchMobGui;
	
    /// <summary>
    /// Static as well. It stays set after the level-complete sequence until a scene's Start clears
    /// it.
    /// </summary>
    public static bool dead; 
	
	public GameObject GameCompletePanel;
	
	public bool adBool = true;
	
	public float timer = 2.0f;


	// Use this for initialization
	void Start () 
	{
		
		adBool = true;
		// A replayed level starts with full hit points and nothing exploded.
		hitPoints = 300.0f;
		dead = false;
		itExplodes = false;
		interstitial = new InterstitialAd("YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
		AdRequest request = new AdRequest.Builder().Build();
		interstitial.LoadAd(request);
		
		GameCompletePanel.SetActive(false);
		
		TouchMobGui.SetActive(true);
	}
	
	// Update is called once per frame
	void Update () 
	{
		
			// Runs one 2-second countdown for all instances, because the dead flag is shared.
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
			
			// Time is slowed, not stopped, so scripts keep running at a tenth of normal speed.
			Time.timeScale = 0.1f;
			
			TouchMobGui.SetActive(false);
			
			// Saves clear progress only for Level01 to Level10.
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
		// Shared hit points. Damage to any instance lowers the same value.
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
	
    /// <summary>
    /// Shows the explosion and switches car1 from walking to its Animator. It also awards one kill
    /// and removes this object after 10 seconds.
    /// </summary>
    public void Die () 
	{
		
		EnemyAnim.SetBool("Die",true);
		EnemyAnim.SetBool("Walk",false);
		EnemyAnim.SetBool("Yelling",false);
		
		Debug.Log(dead);
		
		explosive.SetActive(true);
		
		itExplodes = true;
		
		Debug.Log("Ho Gya" + itExplodes);
		
		car1.GetComponent<CarWalk>().enabled = false;
			
		// The car needs both CarWalk and an Animator component.
		car1.GetComponent<Animator>().enabled = true;
		
		dead=true;
		deadcount = true;
		RespawnManager.respawned = false;
		
		// Looks up the player object by its exact name on every death.
		GameObject.Find("!!!FPS Player").GetComponent<FirstPersonController>().ScoreOnKill(1);
		
		Destroy(gameObject,10);
		deadcount = true;
	}
}
