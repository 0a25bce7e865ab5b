/*
 * Spawns one enemy whenever the static respawned flag is cleared, which the enemy death handlers
 * do. Each spawn picks a random spawn point and attack point, turns the new clone toward that
 * point and takes a single movement step. It then sets the flag again, so one death yields one
 * spawn.
 */
using UnityEngine;

public class RespawnManager : MonoBehaviour
{
	public Transform[] spawnPoints;
	public GameObject Enemy;

	public Transform[] AttackPointArray;
	public int currentAttackpoint;

	public static bool respawned = true;

	public Animator EnemyAnim;
	public float runSpeed = 2.0f;

	void Start ()
	{

	}
	
	void Update ()
	{

		if (respawned == false) {
			// The int version of Random.Range excludes its upper bound, so with 4 spawn points i
			// runs from 0 to 3.
			int i = Random.Range (0, spawnPoints.Length);

			currentAttackpoint = Random.Range (0, AttackPointArray.Length);

			GameObject clone = Instantiate (Enemy, spawnPoints [i].transform.position, spawnPoints [i].rotation) as GameObject;

			// These bools go to the EnemyAnim set on this manager, not to the clone's own
			// Animator.
			EnemyAnim.SetBool ("Walk", false);
			EnemyAnim.SetBool ("Run", true);
			Quaternion rotation = Quaternion.LookRotation (AttackPointArray [currentAttackpoint].transform.position - clone.transform.position);
			clone.transform.rotation = Quaternion.Slerp (clone.transform.rotation, rotation, Time.deltaTime * 50.0f);


			if (clone.transform.position != AttackPointArray [currentAttackpoint].transform.position) {
				
				clone.transform.position = Vector3.MoveTowards (clone.transform.position, AttackPointArray [currentAttackpoint].transform.position, Time.deltaTime * (runSpeed)); 
			}

			respawned = true;
		}

	}

}
