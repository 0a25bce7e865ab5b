using UnityEngine;

/// <summary>
/// Walks the character around WayPoints in a loop until Gangsterkill reports a kill.
/// </summary>
public class NewGangsterScript1 : MonoBehaviour 
{
	public Animator GangsterNigga;
	
	/// <summary>
	/// At least one point is needed. An empty array fails on the first Update.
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
		 
		 
		 // The animator parameter here is Walk, not Run.
		 GangsterNigga.SetBool("Walk",true);
		 
		 //roatation start
		 var targetRotation = Quaternion.LookRotation(WayPoints[index].transform.position - transform.position);
		
 		 // Smoothly rotate towards the target point.
     		transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, 50*Time.deltaTime);
		 //rotatiopn ends
		 
	  	 transform.position = Vector3.MoveTowards(transform.position,WayPoints[index].transform.position,Time.deltaTime * runSpeed);
		 
	 }
	 
	 
	 // jab point aa jaye
	 if (distance <= 1)
	 {
	  // The wait only counts down while the character is within one unit of the current point.
	  idleTime -= Time.deltaTime;
	  
	 
	  
	  if (idleTime <=0)
	  {
	  index++;
	  // Past the last index, the route returns to the first point.
	  if (index >WayPoints.Length - 1)
	  {
	  index = 0;
	  }
	  }
	  }
	  
	  
	 // mar gya tho animation band kar do
	  if (Gangsterkill.deadcount)
	{
	// Stops the walking animation when Gangsterkill.deadcount is set.
	GangsterNigga.SetBool("Walk",false);
	GetComponent<NewGangsterScript1>().enabled = false;
	}
	
	 
	 }
	 
	 
	 }
