using UnityEngine;

/// <summary>
/// Has no behaviour. Attaching it changes nothing at runtime.
/// </summary>
public class TalkingGangster1Kill : MonoBehaviour {
	
	// Use this for initialization
	void Start () 
	{
	  
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
