/*
 * Drives the main menu. Start resets time scale, sound and buttons, and shows a loading panel that
 * Update hides after 8 game seconds. The button handlers load Level01, reload the current scene,
 * open a store page and toggle all audio through AudioListener.pause.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using UnityEngine.UI;

public class MainMenu : MonoBehaviour
{
	public GameObject loadingScreenPanel;
	public GameObject SoundOnButton;
	public GameObject SoundOffButton;
	public GameObject sound;
	public bool adBool;
	public bool Mute;
	
	public float timer=8f;
	// Use this for initialization
	public void Start ()
	{	
		sound.SetActive (true);
		Time.timeScale = 1;
		// AudioListener.pause is global and survives scene loads, so it is cleared here to match
		// Mute starting false.
		AudioListener.pause = false;
		timer = 8f;
		adBool = true;
		Mute = false;
		loadingScreenPanel.SetActive (true);
		SoundOnButton.SetActive (true);
		SoundOffButton.SetActive (false);
	}
	
	void Update ()
	{
		timer -= Time.deltaTime;
		if (timer < 0) {
			loadingScreenPanel.SetActive (false);
		}
	}
	public void Play ()
	{
		sound.SetActive (true);
		Application.LoadLevel ("Level01");
	}

	public void RateUs()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.game");
	}
	public void MoreGames()
	{
		Application.OpenURL ("");
	}

	//back button main menu
	public void BackButton(){
		
		Application.LoadLevel (Application.loadedLevel);
		
	}
	/// <summary>
	/// Each call flips Mute and pauses or resumes all audio to match. SoundOffButton shows while
	/// muted and SoundOnButton otherwise.
	/// </summary>
	public void Sound(){
		
		if (Mute == false) {
			Mute = !Mute;
			AudioListener.pause= true;
			SoundOnButton.SetActive(false);
			SoundOffButton.SetActive(true);
			
		} else {
			Mute = !Mute;
			AudioListener.pause= false;
			SoundOnButton.SetActive(true);
			SoundOffButton.SetActive(false);	
			
		}
		
		
	}
}
