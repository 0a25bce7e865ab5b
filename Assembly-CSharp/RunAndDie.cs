using UnityEngine;

/// <summary>
/// Runs the character around WayPoints in a loop until TalkgangsterRunKill reports a kill.
/// </summary>
public class RunAndDie : MonoBehaviour {
	
	public Animator GangsterEnemy;
	
	public Transform[] WayPoints;
	public int index;
	
	 
	public float RunSpeed = 5.0f;
	
	 
	/// <summary>
	/// Two-second pause at the first point reached. The value is not reset, so later points have no
	/// pause.
	/// </summary>
	public float idleTime = 2.0f;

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
		 
		 
		 GangsterEnemy.SetBool("Run",true);
		 
		 //roatation start
		 var targetRotation = Quaternion.LookRotation(WayPoints[index].transform.position - transform.position);
		
 		 // Smoothly rotate towards the target point.
     		transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, 50*Time.deltaTime);
		 //rotatiopn ends
		 
	  	 transform.position = Vector3.MoveTowards(transform.position,WayPoints[index].transform.position,Time.deltaTime * RunSpeed);
		 
	 }
	 
	 
	 // jab point aa jaye
	 if (distance <= 1)
	 {
	  idleTime -= Time.deltaTime;
	  
	 
	  
	  // Advances when the pause runs out. Past the last point, the index wraps to zero.
	  if (idleTime <=0)
	  {
	  index++;
	  if (index >WayPoints.Length - 1)
	  {
	  index = 0;
	  }
	  }
	  }
	  
	  
	 // mar gya tho animation band kar do
	  if (TalkgangsterRunKill.deadcount)
	{
	// Clears both Run and Yelling so the death animation can play. The script then disables
	// itself.
	GangsterEnemy.SetBool("Run",false);
	GangsterEnemy.SetBool("Yelling",false);
	GetComponent<RunAndDie>().enabled = false;
	}
	
	 
	 }
	 
	 
	 }
