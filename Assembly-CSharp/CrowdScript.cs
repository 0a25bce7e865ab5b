/*
 * Walks a passenger to DestinationPoint, then holds it there idle while turning it to face Target.
 * Once the static taxiReached flag turns true, every instance walks straight at Target. Touching a
 * collider tagged Door removes the passenger and plays a closing clip on khassiDoor. Because
 * taxiReached is static, one assignment releases every passenger in the scene at once.
 */
using UnityEngine;

public class CrowdScript : MonoBehaviour
{
	
	public Animator PassengerAnim;
	public Transform DestinationPoint;
	public Transform Target;
	public bool isDroping;
	public GameObject khassiDoor;
	public AnimationClip doorClosing;
	
	public float speed = 2.0f;
	public float runSpeed = 5.0f;
	
	
	public float Delay = 4;
	public float idleTime = 2f;

	/// <summary>
	/// Static, so it is shared by all passengers and keeps its value across scene loads until it is
	/// assigned again.
	/// </summary>
	public static bool taxiReached=false;
	// Use this for initialization
	void Start ()
	{
		
		// Restores normal speed, which the win sequence in GameoverSecondone leaves at 0.1.
		Time.timeScale = 1f;
		
	}
	
	// Update is called once per frame
	void Update ()
	{

		Delay -= Time.deltaTime;
		
		if (!taxiReached) {
			float dist = Vector3.Distance (transform.position, DestinationPoint.transform.position);
			
			if (dist > 2.0f) {
				
				PassengerAnim.SetBool ("Idle", false);
				PassengerAnim.SetBool ("Walk", true);
				
				Quaternion rotation = Quaternion.LookRotation (DestinationPoint.transform.position - transform.position);
				
				transform.rotation = Quaternion.Slerp (transform.rotation, rotation, Time.deltaTime * 50.0f);		
				
				transform.position = Vector3.MoveTowards (transform.position, DestinationPoint.transform.position, Time.deltaTime * (runSpeed)); 
				
			}
		
		// Both tests use 2.0, so each frame exactly one branch runs: walking toward the point, or
		// standing idle facing Target.
		if (dist <= 2.0f) {
				Quaternion rotation = Quaternion.LookRotation (Target.transform.position - transform.position);
				
				transform.rotation = Quaternion.Slerp (transform.rotation, rotation, Time.deltaTime * 50.0f);	
				
				Delay -= Time.deltaTime;
			
				PassengerAnim.SetBool ("Walk", false);
				PassengerAnim.SetBool ("Idle", true);
			
			}
		
		
		
			}
		if (taxiReached) {
			PassengerAnim.SetBool ("Idle", false);
			PassengerAnim.SetBool ("Walk", true);
			
			// No rotation is applied in this phase, so the passenger keeps its last facing while
			// it moves.
			transform.position = Vector3.MoveTowards (transform.position, Target.transform.position, Time.deltaTime * (runSpeed)); 
		}
		
		
	}
		void OnTriggerEnter(Collider door)
	{
		
		// Passengers flagged isDroping pass through a Door trigger untouched.
		if (!isDroping) {
			if (door.tag == "Door") {
				// Destroy takes effect after the current frame, so the door animation below still
				// plays.
				Destroy(gameObject);
			
		
				khassiDoor.GetComponent<Animation>().Play(doorClosing.name);
	
			
			}
			

		}

	}

}
