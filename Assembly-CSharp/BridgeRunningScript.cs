using UnityEngine;

/// <summary>
/// Walks the animated character around WayPoints in a loop until RunningGangkill reports a kill.
/// </summary>
public class BridgeRunningScript : MonoBehaviour 
{
	public Animator GangsterNigga;
	
	/// <summary>
	/// Must hold at least one point, and index must stay within range, because Update reads
	/// WayPoints[index] every frame.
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
		 
		 
		 // Set again every frame while the character is more than one unit from the point.
		 GangsterNigga.SetBool("Run",true);
		 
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
	  // idleTime is not reset when advancing. After the first wait runs out, later points are
	  // passed without pausing.
	  idleTime -= Time.deltaTime;
	  
	
	  
	  if (idleTime <=0)
	  {
	  index++;
	  // Past the last point, the route wraps back to the first.
	  if (index >WayPoints.Length - 1)
	  {
	  index = 0;
	  }
	  }
	  }
	  
	  
	 // mar gya tho animation band kar do
	  if (RunningGangkill.deadcount)
	{
	GangsterNigga.SetBool("Run",false);
	// Disables this script, so the kill check does not run again.
	GetComponent<BridgeRunningScript>().enabled = false;
	}
	
	 
	 }
	 
	 
	 }
