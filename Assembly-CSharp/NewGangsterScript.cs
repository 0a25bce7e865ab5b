/*
 * Loops the character through WayPoints with a walk animation, waiting out idleTime within 1 unit
 * of the current point. It turns itself off for good once the static Gangsterkill.deadcount is
 * set.
 */
using UnityEngine;

public class NewGangsterScript : MonoBehaviour {

	public Animator GangsterNigga;

	public Transform[] 	WayPoints;

	public int index;

	public float idleTime;
	public float runSpeed =1.0f;
	// Use this for initialization
	void Start () {

	
	}
	
	// Update is called once per frame
	void Update () {

		float dist = Vector3.Distance(transform.position, WayPoints[index].transform.position);
		if (dist > 1.0f)
		{
			GangsterNigga.SetBool("Walk", true);
			Quaternion rotation = Quaternion.LookRotation (WayPoints [index].transform.position - transform.position);
		
			transform.rotation = Quaternion.Slerp (transform.rotation, rotation, Time.deltaTime * 50.0f);		
			
			// MoveTowards never overshoots, so at runSpeed 1 the character covers at most 1 unit
			// per second and stops on the point.
			transform.position = Vector3.MoveTowards (transform.position, WayPoints[index].transform.position, Time.deltaTime * (runSpeed)); 
		
	
			
		}




		if (dist <=  1.0f)
		{
			idleTime -= Time.deltaTime;
			
			
			if (idleTime <= 0)
			{
				index ++;
				
				if (index > WayPoints.Length - 1)
				{
					index = 0;
				}
				
			}
			
		}


		// The check runs after movement, so in the frame where deadcount turns true the character
		// still takes one step.
		if (Gangsterkill.deadcount) {
			GangsterNigga.SetBool ("Walk", false);
			GetComponent<NewGangsterScript>().enabled = false;
		}

	}
}
