using UnityEngine;

/// <summary>
/// Switches both cars from CarWalk to newcarwalk once explodebfrtime is set.
/// </summary>
public class AlternateWayPoint : MonoBehaviour {
	
	public bool explodebfrtime;
	
	public GameObject car1;
	
	public GameObject car2;
	
	public float timer = 40.0f;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		// Counts down from 40 seconds of scaled time every frame, whether or not anything has
		// exploded.
		timer -= Time.deltaTime;
		
		// Set only here, when NewExplode blows up with more than 4 seconds left. Once set, it stays set
		// for the object's lifetime.
		if(timer > 4.0f && NewExplode.itExplodes )
		{
			explodebfrtime = true;
			Debug.Log("missionfailed");
		}
	}
	
	/// <summary>
	/// Never called from this class. It runs only if another script invokes it, for example by
	/// SendMessage.
	/// </summary>
	void Alternateway()
	{
		if(explodebfrtime)
		{
		car1.GetComponent<CarWalk>().enabled = false;
		car2.GetComponent<CarWalk>().enabled = false;
		
		car1.GetComponent<newcarwalk>().enabled = true;
		car2.GetComponent<newcarwalk>().enabled = true;
		}
	}
	
}
