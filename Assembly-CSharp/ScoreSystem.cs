using UnityEngine;

using UnityEngine.UI;
/// <summary>
/// Copies WalkingScript.score into sText every frame. When its own static respawned flag is false,
/// it instantiates Enemy at a random spawn point and sets the flag back to true. This flag is
/// separate from RespawnManager.respawned.
/// </summary>
public class ScoreSystem : MonoBehaviour
{
	public Transform[] spawnPoints;
	
	public Text sText;

	public Transform respawnPoint;
	
	public Transform[] AttackPointArray;
	
	public static bool respawned = true;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {


		sText.text = WalkingScript.score.ToString ();
		
		if (respawned == false) {
			
			int i = Random.Range (0, spawnPoints.Length);
			
			int j = Random.Range (0, AttackPointArray.Length);
			
			Instantiate (Enemy	, spawnPoints [i].transform.position, spawnPoints [i].rotation);
			
			respawned = true;
		}
	}
	public GameObject Enemy;
}
