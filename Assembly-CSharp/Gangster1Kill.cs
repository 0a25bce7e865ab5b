/*
 * Gives an enemy hit points, clamped at zero. At zero it disables RunningGangster, plays the death
 * animation, sets the static deadcount1, clears RespawnManager.respawned, calls ScoreOnKill(1) on
 * the player and destroys the body after 5 seconds.
 */
using UnityEngine;

public class Gangster1Kill : MonoBehaviour
{
	
	public bool hit;
	
	public Animator EnemyAnim;
	
	public static bool deadcount1=false;
	
	public bool dead;
	public GameObject blood;	
	
	public float hitPoints = 300.0f;
	
	
	void Start ()
	{
		
	}
	
	void Update ()
	{
		
	}
	
	
	public  void ApplyDamage(float damage)
	{
		if (hitPoints - damage > 0)
		{
			hitPoints = hitPoints - damage;
		}
		else
		{
			hitPoints = 0;
		}
		
		
		// dead becomes true inside Die, so a hit that lands after the first kill does not send Die
		// again.
		if (hitPoints <= 0 && !dead)
		{
			
			SendMessage("Die");
			
		}
		
	}
	
	
	
	
	
	public void Die()
	{
		GetComponent<RunningGangster>().enabled = false;
		
		blood.SetActive(true);
		Debug.Log(hitPoints);	
		EnemyAnim.SetBool("Die", true);
		EnemyAnim.SetBool("Run", false);
		EnemyAnim.SetBool("Idle", false);
		dead = true;
		
		deadcount1 = true;
		
		RespawnManager.respawned = false;
		
		GameObject.Find("!!!FPS Player").GetComponent<FirstPersonController>().ScoreOnKill(1);
		
		Destroy(gameObject, 5.0f);
		deadcount1 = true;
	}
	
}
