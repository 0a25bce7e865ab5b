/*
 * Runs the same waypoint loop as NewGangsterScript but with the Run animation: it moves to each
 * point, counts idleTime down within 1 unit, then advances and wraps to index 0. It disables
 * itself once Gangsterkill.deadcount is set.
 */
using UnityEngine;

public class RunningScript : MonoBehaviour {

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
			GangsterNigga.SetBool("Run", true);
			Quaternion rotation = Quaternion.LookRotation(WayPoints[index].transform.position - transform.position);
			
			transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 50.0f);		
			
			transform.position = Vector3.MoveTowards(transform.position, WayPoints[index].transform.position, Time.deltaTime * (runSpeed)); 
		
			
		}
	
		

		
		if (dist <=  1.0f)
		{
			idleTime -= Time.deltaTime;
			
			
			if (idleTime <= 0)
			{
				index ++;
				
				// With 2 points, index goes 0, 1, and then 2 wraps to 0.
				if (index > WayPoints.Length - 1)
				{
					index = 0;
				}
				
			}
			
		}
		if (Gangsterkill.deadcount) {
			GangsterNigga.SetBool ("Run", false);
			// A disabled component gets no more Update calls, so the Run bool cleared just before
			// stays false.
			GetComponent<RunningScript>().enabled = false;
		}
		
	}
}
