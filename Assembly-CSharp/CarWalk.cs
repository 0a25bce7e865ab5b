using UnityEngine;

/// <summary>
/// Drives a car along WayPoints once. The script disables itself after the last point and does not
/// loop.
/// </summary>
public class CarWalk : MonoBehaviour 
{
	public GameObject car;
	 
		/// <summary>
		/// Every point must be set. When the script turns off, index holds WayPoints.Length.
		/// </summary>
		public Transform[] WayPoints;
	public int index;
	
	 
	public float runSpeed = 1.0f;
	
	 
	public float idleTime = 0.0f;

	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		// running
		 
	 float distance = Vector3.Distance(transform.position,WayPoints[index].transform.position);
	 
	 // jab mai point se dur hu chalo
	 if(distance > 1)
	 {
		 
		 
		 //roatation start
		 var targetRotation = Quaternion.LookRotation(WayPoints[index].transform.position - transform.position);
		
 		 // Smoothly rotate towards the target point.
     		transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, 50*Time.deltaTime);
		 //rotatiopn ends
		 
	  	 transform.position = Vector3.MoveTowards(transform.position,WayPoints[index].transform.position,Time.deltaTime * runSpeed);
		 
	 }
	 
	 
	 // jab point aa jaye
	 if (distance < 1)
	 {
	  // This check uses strict less-than. At exactly one unit, neither branch runs that frame.
	  idleTime -= Time.deltaTime;
	  
	  
	  
	  if (idleTime <=0)
	  {
	  index++;
	  if (index >WayPoints.Length - 1)
	  {
	  // Stopping at this point keeps the next frame from reading past the end of the array.
	  GetComponent<CarWalk>().enabled = false;
	  }
	  }
	  }
	  
	  
	 	 
	 }
	
	 
	 
}
