/*
 * Gives a running enemy hit points, clamped at zero. At zero it disables RunningGangster, plays
 * the death animation, sets the static deadcount, clears RespawnManager.respawned, calls
 * ScoreOnKill(1) on the player and destroys the body after 5 seconds.
 */
using UnityEngine;

public class LondonRunningScript : MonoBehaviour
{
	
	public bool hit;
	
	public Animator EnemyAnim;

	public static bool deadcount = false;

	public bool dead;
	public GameObject blood;
	
	public float hitPoints = 300.0f;
	// Use this for initialization
	void Start ()
	{
		
	}
	
	void Update ()
	{
	if (deadcount) {
			
		}
	}


	/// <summary>
	/// Example: at 300 points, hits of 100 leave 200, then 100, then 0; only the third hit sends
	/// Die.
	/// </summary>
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
		
		deadcount = true;
		
		RespawnManager.respawned = false;
		
		GameObject.Find("!!!FPS Player").GetComponent<FirstPersonController>().ScoreOnKill(1);
		
		Destroy(gameObject, 5.0f);
		deadcount = true;
	}

}
