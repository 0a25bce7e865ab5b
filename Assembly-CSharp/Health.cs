using UnityEngine;

/// <summary>
/// The player's health. Each enemy shot that hits takes 5.
/// </summary>
public class Health : MonoBehaviour
{
	public float healthPlayer = 100.0f;
}
