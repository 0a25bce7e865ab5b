using UnityEngine;

/// <summary>
/// When a bullet hits this collider, it shows the explosion and stops car1's route.
/// </summary>
public class ExplodeScript : MonoBehaviour {
	
	public GameObject car1;
	
	public GameObject car2;
	
	public GameObject explosive;
	
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	void OnCollisionEnter(Collision col)
	{
		// Requires the bullet object to carry the tag bullet. car2 is not used here.
		if(col.transform.tag == "bullet")
		{
			Debug.Log("Hit By BUllet");
			explosive.SetActive(true);
			 
			 car1.GetComponent<CarWalk>().enabled = false;
			
			car1.GetComponent<Animation>().enabled = true;
			
			
			
		}
	}
}
