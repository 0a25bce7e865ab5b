using UnityEngine;

/// <summary>
/// Drives the car along its own WayPoints once, the alternate route that AlternateWayPoint turns
/// on. The script disables itself after the last point and does not loop.
/// </summary>
public class newcarwalk : MonoBehaviour 
{
	public Transform[] WayPoints;
	public int index;
	
	public float runSpeed = 1.0f;
	
	public float idleTime = 0.0f;
	
	void Update () 
	{
		float distance = Vector3.Distance(transform.position,WayPoints[index].transform.position);
		
		if(distance > 1)
		{
			var targetRotation = Quaternion.LookRotation(WayPoints[index].transform.position - transform.position);
			transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, 50*Time.deltaTime);
			transform.position = Vector3.MoveTowards(transform.position,WayPoints[index].transform.position,Time.deltaTime * runSpeed);
		}
		
		if (distance < 1)
		{
			idleTime -= Time.deltaTime;
			
			if (idleTime <=0)
			{
				index++;
				if (index >WayPoints.Length - 1)
				{
					// Turns off this script, not the CarWalk beside it.
					GetComponent<newcarwalk>().enabled = false;
				}
			}
		}
	}
}
