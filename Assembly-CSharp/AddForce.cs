/*
 * Tracks hit points for a rigidbody object; a hit that brings them to zero pushes it forward and
 * sends Die to the object's components.
 */
using UnityEngine;

public class AddForce : MonoBehaviour {
	
	public static bool deadcount;
	
	public static bool ishit=false;
	
	public bool hit;
	
	public float hitPoints = 600.0f;
	 
    public bool dead; 
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	
	
	public void ApplyDamage (float damage) 
	{
		// The test is strictly greater than zero, so damage equal to what remains (100 on 100)
		// takes the else branch and clamps to 0.
		if (hitPoints-damage>0)
		{
		hitPoints -= damage;
		}
		else 
		{
		hitPoints = 0;
		GetComponent<Rigidbody>().AddForce(transform.forward*100);
		}
		
		if (hitPoints <= 0.0f && !dead)
		{
			SendMessage ("Die");
			GetComponent<Rigidbody>().AddForce(transform.forward*1500);
		}
	}
}
