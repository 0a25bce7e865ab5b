using UnityEngine;

/// <summary>
/// Walks its WayPoints as GangsterPetrolling does. It also holds the player's score, which
/// ScoreSystem shows.
/// </summary>
public class WalkingScript : GangsterPetrolling
{
	public static int score;
}
