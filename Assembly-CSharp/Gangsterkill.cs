/*
 * Hides a second gangster until this one dies, then shows it. Damage and death work as in the
 * other enemy scripts, except that no RunningGangster is disabled. Its static deadcount is also
 * read by the patrol scripts to stop them.
 */
using UnityEngine;

public class Gangsterkill : MonoBehaviour
{
	
	public bool hit;
	
	public Animator EnemyAnim;
	
	public static bool deadcount=false;
	
	public bool dead;
	public GameObject blood;	
	public GameObject Gangster2;
	
	public float hitPoints = 300.0f;
	// Use this for initialization
	void Start ()
	{
		// The second gangster is hidden until this target dies. A replayed level starts with no kill.
		deadcount = false;
		// Start clears the static first, since a static keeps its value from an earlier play of
		// the scene.
		Gangster2.SetActive (false);
	}
	
	void Update ()
	{
		if(deadcount){
			// Runs every frame once deadcount is set; activating an already active object has no
			// further effect.
			Gangster2.SetActive(true);
		}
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
		
		
		if (hitPoints <= 0 && !dead)
		{
			
			SendMessage("Die");
			
		}
		
	}
	
	
	
	
	
	public void Die()
	{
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
