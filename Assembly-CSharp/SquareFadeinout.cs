/*
 * Flashes eleven objects on a repeating 0.8-second cycle, with Lightsout showing whether they are
 * visible. Starting from 2, the timer reaches 1.5 after 0.5 seconds and all squares appear. About
 * 0.3 seconds later it reaches 1.2, they are hidden and the timer restarts at 2.
 */
using UnityEngine;

public class SquareFadeinout : MonoBehaviour {

	public GameObject Square1;
	public GameObject Square2;
	public GameObject Square3;
	public GameObject Square4;
	public GameObject Square5;
	public GameObject Square6;
	public GameObject Square7;
	public GameObject Square8;
	public GameObject Square9;
	public GameObject Square10;
	public GameObject Square11;
	public bool Lightsout;
	
	public float timer=2f;
	// Use this for initialization
	void Start () {
	
		
	}
	
	// Update is called once per frame
	void Update () {
	
	timer -= Time.deltaTime;
		if (timer<=1.5f) {
			Square1.SetActive (true);
			Square2.SetActive (true);
			Square3.SetActive (true);
			Square4.SetActive (true);
			Square5.SetActive (true);
			Square6.SetActive (true);
			Square7.SetActive (true);
			Square8.SetActive (true);
			Square9.SetActive (true);
			Square10.SetActive (true);
			Square11.SetActive (true);
			Lightsout = true;
		}
		// In the frame that crosses 1.2 both blocks run, and this one runs second, so the squares
		// end that frame hidden.
		if (timer<=1.2f) {
			Square1.SetActive (false);
			Square2.SetActive (false);
			Square3.SetActive (false);
			Square4.SetActive (false);
			Square5.SetActive (false);
			Square6.SetActive (false);
			Square7.SetActive (false);
			Square8.SetActive (false);
			Square9.SetActive (false);
			Square10.SetActive (false);
			Square11.SetActive (false);
			Lightsout = false;
			timer = 2f;
			
		}
	}
}
