using UnityEngine;

/// <summary>
/// Takes the player's shots. deadcount tells PetrollingenemySHoot of a kill.
/// </summary>
public class EnemyDamage : MonoBehaviour
{
	public static bool deadcount;
	
	public bool dead;
	
	public float hitPoints = 300.0f;
	
	public void ApplyDamage(float damage)
	{
		// Health is clamped at 0, and Die is sent only once.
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
		dead = true;
		deadcount = true;
	}
}
