/*
 * Sends a spawned enemy running to a randomly chosen attack point. Within 2 units of it, the enemy
 * turns toward the object tagged Hit Point, switches to the Shoot animation and casts a ray
 * forward from raycastEmitter.
 */
using UnityEngine;

public class RespawnedEnemyScript : MonoBehaviour {

	public Animator EnemyAnim;
	public Transform target;
	
	public Transform[] attackPoint;
	public int currentAttackpoint;
	
	
	public GameObject raycastEmitter;
	
	public float speed = 20f;
	public float runSpeed =2.0f;
	
	public float shootDelay = 20.0f;

	// Use this for initialization
	void Start () {

		// The point is chosen once, so the enemy keeps the same destination for its whole life.
		currentAttackpoint = Random.Range(0, attackPoint.Length);
		}
	
	
	// Update is called once per frame
	void Update ()
	{
		
		// Looked up every frame, so it follows whichever object carries the tag; if none does, the
		// lookup returns null and reading transform throws.
		target = GameObject.FindGameObjectWithTag("Hit Point").transform;
		
		// Distance is measured before this frame's step, so the shoot branch starts one frame
		// after the enemy comes within 2 units.
		float dist1 = Vector3.Distance(transform.position,attackPoint[currentAttackpoint].transform.position);
		
		EnemyAnim.SetBool("Walk", false);
		EnemyAnim.SetBool("Run", true);
		Quaternion rotation = Quaternion.LookRotation(attackPoint[currentAttackpoint].transform.position - transform.position);
		
		transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 50.0f);
		
		
		transform.position = Vector3.MoveTowards(transform.position, attackPoint[currentAttackpoint].transform.position, Time.deltaTime * (runSpeed)); 
		
		
		
		if (dist1 <= 2.0f)
		{
			Quaternion rotation1 = Quaternion.LookRotation(target.transform.position - transform.position);
			
			// Both rotations run on frames within range; this one is applied last, so it decides
			// which way the enemy faces.
			transform.rotation = Quaternion.Slerp(transform.rotation, rotation1, Time.deltaTime * 50.0f);
			
			EnemyAnim.SetBool("Run", false);
			EnemyAnim.SetBool("Shoot", true);
			
	
			
			RaycastHit hit;
			// The drawn ray is 60 units long and shows only in the editor's Scene view; the real
			// cast reaches 100 units.
			Debug.DrawRay(raycastEmitter.transform.position, raycastEmitter.transform.TransformDirection(Vector3.forward) * 60.0f, Color.green);
			if (Physics.Raycast(raycastEmitter.transform.position, raycastEmitter.transform.TransformDirection(Vector3.forward), out hit, 100.0f))
			{
				
				float dist = hit.distance;
			
			}
			
			
			
			
			
			
		}
		
		

		

	}


}
