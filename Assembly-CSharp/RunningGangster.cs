/*
 * Moves a passenger toward DestinationPoint until it is within 2 units, then idles facing Target;
 * once the static taxiReached is true, it runs straight to Target. While isDroping is false,
 * entering a trigger tagged Door destroys the passenger and plays doorClosing on khassiDoor. Start
 * sets the timescale back to 1.
 */
using UnityEngine;

public class RunningGangster : MonoBehaviour {
	
	public static bool taxiReached = false;
	
	public Animator PassengerAnim;
	
	public Transform DestinationPoint;
	
	public float speed = 2.0f;
	
	public float runSpeed = 5.0f;
	
	public Transform Target;
	
	public float Delay = 4.0f;
	
	public GameObject khassiDoor;
	
	public AnimationClip doorClosing;
	
	public bool isDroping;
	
	public float idleTime = 2.0f;
	
	// Use this for initialization
	void Start () 
	{
		Time.timeScale = 1f;
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		Delay -= Time.deltaTime;
		
		 if(!taxiReached)
		{
		float distance = Vector3.Distance(transform.position,DestinationPoint.transform.position);
		
		if(distance > 2)
		{
			PassengerAnim.SetBool("Run",true);
			PassengerAnim.SetBool("Idle",false);
 		
 		var targetRotation = Quaternion.LookRotation(DestinationPoint.transform.position - transform.position);
		
 
     		transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, 50*Time.deltaTime);
		
		
	  	transform.position = Vector3.MoveTowards(transform.position,DestinationPoint.transform.position,Time.deltaTime * runSpeed);
		}
		
		 
		
		
		
		
		if( distance <= 2)
		{
			
		var targetRotation = Quaternion.LookRotation(Target.transform.position - transform.position);
		
 		
     		transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, 50*Time.deltaTime);
		
				
	Delay -= Time.deltaTime;
		PassengerAnim.SetBool("Run",false);
		PassengerAnim.SetBool("Idle",true);
	}
		
	 }
		
		
		
		
		
		// In this branch the passenger does not rotate; Run stays set while it moves toward Target
		// at runSpeed.
		if(taxiReached)
		{
			PassengerAnim.SetBool("Idle",false);
			PassengerAnim.SetBool("Run",true);
		transform.position = Vector3.MoveTowards(transform.position,Target.transform.position,Time.deltaTime * runSpeed);
		}
		
	
	}
	
	
		void OnTriggerEnter(Collider door)
	{
		if(!isDroping)
		{
						
			 if(door.tag == "Door")
			 {
			  // Destroy takes effect at the end of the frame, so the next line still runs and
			  // plays the door clip.
			  Destroy(gameObject);
			
			khassiDoor.GetComponent<Animation>().Play(doorClosing.name);
			
			}
		}
	}
}
