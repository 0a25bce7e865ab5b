/*
 * Holds a gangster in a hiding animation until an object tagged Cube collides with it, then
 * switches to the death animation and sets dead. From that moment Update counts timer down and
 * runs the level-complete sequence: an interstitial ad if loaded, the completion panel, a
 * tenth-speed timescale, hidden touch controls and a PlayerPrefs flag for Level01 to Level10.
 */
using UnityEngine;
using GoogleMobileAds.Api;



public class HideGangsterKill : MonoBehaviour {
	
	private InterstitialAd interstitial;
	
	public Animator Gangster;
	 
	public bool dead;
	
	public float timer = 2.0f;
	
	public GameObject GameCompletePanel;
	
	public GameObject TouchMobGui;
	
	public bool adBool = true;

	// Use this for initialization
	void Start () 
	{
		adBool = true;
		interstitial = new InterstitialAd("YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
		AdRequest request = new AdRequest.Builder().Build();
		interstitial.LoadAd(request);
		
		Gangster.SetBool("Hide",true);
		Gangster.SetBool("Die",false);	
		
		TouchMobGui.SetActive(true);
		GameCompletePanel.SetActive(false);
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
		
			// Clearing dead, rather than disabling the script, stops the countdown. A later Cube
			// hit would set it again and repeat the whole sequence, including the PlayerPrefs
			// write.
			dead = false;
		}}
		
	}
	
	
	public void OnCollisionEnter(Collision col) 
	{
		
		
	
	
		// Only the tag is checked, so any collider tagged Cube counts as the kill; no hit points
		// or damage are involved.
		if(col.transform.tag == "Cube")
		{
		Gangster.SetBool("Die",true);
		Gangster.SetBool("Hide",false);	
		dead=true;
		}
	}
	
}
