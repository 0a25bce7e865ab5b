using UnityEngine;

public class Shoot : MonoBehaviour
{

	public GameObject bullet;
	
	// Use this for initialization
	void Start ()
	{
	
	}
	
	void attack ()
	{
		RaycastHit hitCast;
		
		
	
		
			
			
		// The ray has no length limit and stops at the first collider, so anything in front of the
		// player blocks the 5-point hit.
		if (Physics.Raycast (transform.position, transform.forward, out hitCast)) {
			if (hitCast.collider.gameObject.tag == "Player") {
				hitCast.collider.gameObject.GetComponent<Health> ().healthPlayer -= 5f;
			
			}
		}
	}
}
