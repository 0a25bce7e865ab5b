using UnityEngine;

/// <summary>
/// Runs the character around WayPoints in a loop until DieKillRun reports a kill.
/// </summary>
public class RunAndDie1 : MonoBehaviour {

	public Animator BombBlast;
	
	public Transform[] WayPoints;
	public int index;
	
	 
	/// <summary>
	/// Moves 5 units per second, so at 60 frames per second each frame covers about 0.083 units.
	/// </summary>
	public float runSpeed = 5.0f;
	
	 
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
		 
		 
		 BombBlast.SetBool("Run",true);
		 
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
	  idleTime -= Time.deltaTime;
	
	 
	  
	  if (idleTime <=0)
	  {
	  index++;
	  // Wraps to the first point, so the route repeats.
	  if (index >WayPoints.Length - 1)
	  {
	  index = 0;
	  }
	  }
	  }
	  
	  
	 // mar gya tho animation band kar do
	  if (DieKillRun.deadcount)
	{
	// DieKillRun.Die also disables this script directly, so this is a second stop path.
	BombBlast.SetBool("Run",false);
	GetComponent<RunAndDie1>().enabled = false;
	}
	
	 
	 }
	 
	 
	 }
