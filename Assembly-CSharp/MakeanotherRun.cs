using UnityEngine;

public class MakeanotherRun : MonoBehaviour {

	public GameObject Enenmy1;
	// Use this for initialization
	void Start () {
		
		
	}
	
	// Update is called once per frame
	void Update () {
	
		// Activates the extra enemy once the main Gangsterkill target is dead. It is re-set every
		// frame after that.
		if (Gangsterkill.deadcount == true) {
			
			Enenmy1.SetActive(true);
			
		}
	
	
	
	}
}
