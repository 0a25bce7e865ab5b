/*
 * Keeps a character in its Kick animation until the static SmokerScript.dead turns true, then
 * turns it and runs it toward DestinationPoint each frame until it is within 2 units. Once it
 * arrives, no bool is reset, so MadRun stays on.
 */
using UnityEngine;

public class AfterShootRun : MonoBehaviour
{
	
	public Animator ScaryPeople;
	public Transform DestinationPoint;
	public Transform Target;
	public float speed = 2.0f;
	public float runSpeed = 5.0f;

	
	// Use this for initialization
	void Start ()
	{
	ScaryPeople.SetBool ("Kick", true);
		ScaryPeople.SetBool ("MadRun", false);
		
	}
	
	// Update is called once per frame
	void Update ()
	{
	if (SmokerScript.dead == true) {
			
			float dist = Vector3.Distance (transform.position, DestinationPoint.transform.position);
			if (dist > 2.0f) {
				ScaryPeople.SetBool ("MadRun", true);
				ScaryPeople.SetBool ("Kick", false);
				Quaternion rotation = Quaternion.LookRotation (DestinationPoint.transform.position - transform.position);
				
				// Slerp clamps its factor to 1, so at 50 fps or slower (0.02 s × 50 = 1) the turn
				// snaps at once; at 60 fps it closes about 83% of the gap each frame.
				transform.rotation = Quaternion.Slerp (transform.rotation, rotation, Time.deltaTime * 50.0f);		
				
				transform.position = Vector3.MoveTowards (transform.position, DestinationPoint.transform.position, Time.deltaTime * (runSpeed)); 
			}
		}
		
	}
	
	
}
