using UnityEngine;

/// <summary>
/// Switches this enemy from walkingnew back to WalkingScript when EnemyDamage reports a kill.
/// </summary>
public class PetrollingenemySHoot : MonoBehaviour {
	
	public GameObject Enemy;
	
	// Use this for initialization
	void Start () 
	{
	
	}
	// Update is called once per frame
	void Update () 
	{
		if(EnemyDamage.deadcount)
		 {
		  GetComponent<WalkingScript>().enabled = true;
		  GetComponent<walkingnew>().enabled = false;
		  // Clears the shared flag so the switch happens once per kill. Any other reader of the
		  // flag may miss it.
		  EnemyDamage.deadcount = false;
		 }
	}
}
