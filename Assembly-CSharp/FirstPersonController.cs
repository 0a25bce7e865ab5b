using UnityEngine;

/// <summary>
/// The player's controller, on the object named "!!!FPS Player". The kill scripts report each kill
/// here.
/// </summary>
public class FirstPersonController : MonoBehaviour {
	
	/// <summary>
	/// Adds the kills to the score that ScoreSystem shows and asks ScoreSystem for one enemy.
	/// </summary>
	public void ScoreOnKill (int kills)
	{
		WalkingScript.score += kills;
		ScoreSystem.respawned = false;
	}
}
