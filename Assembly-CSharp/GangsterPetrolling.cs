/*
 * Walks the character through WayPoints in order, looping back to the first. While it is within 1
 * unit of the current point, it counts idleTime down before moving on.
 */
using UnityEngine;

public class GangsterPetrolling : MonoBehaviour
{
	
	public Animator Gangster;
	
	public Transform[] 	WayPoints;
	
	public int index;
	
	public float idleTime;
	public float runSpeed = 1.0f;
	
	
	// Use this for initialization
	void Start ()
	{
		
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
		float dist = Vector3.Distance (transform.position, WayPoints [index].transform.position);
		// At a distance of exactly 1.0 neither test passes, so that frame does nothing.
		if (dist > 1.0f)
		{
			Gangster.SetBool ("Walk", true);
			Gangster.SetBool ("Die", false);
			Quaternion rotation = Quaternion.LookRotation (WayPoints [index].transform.position - transform.position);
			
			transform.rotation = Quaternion.Slerp (transform.rotation, rotation, Time.deltaTime * 50.0f);		
			
			transform.position = Vector3.MoveTowards (transform.position, WayPoints[index].transform.position, Time.deltaTime * (runSpeed)); 
			
			
			
		}
		
		
		
		
		if (dist < 1.0f)
		{
			

			Gangster.SetBool ("Walk", true);
			Gangster.SetBool ("Die", false);
			// idleTime is never refilled, so once it has run out, each later arrival moves on to
			// the next point in the same frame.
			idleTime -= Time.deltaTime;
			
			
			if (idleTime <= 0)
			{
				index ++;
				
				// With 3 points, index goes 0, 1, 2, and then 3 wraps back to 0.
				if (index > WayPoints.Length - 1)
				{
					index = 0;
				}
				
			}
			
		}
		
	}
}
