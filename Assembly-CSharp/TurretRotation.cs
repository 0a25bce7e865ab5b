/*
 * Spins the object steadily about its own vertical axis every frame.
 */
using UnityEngine;

public class TurretRotation : MonoBehaviour
{
    
    void Start()
    {
        
    }

    
    void Update()
    {
        // Scaling by deltaTime gives 500 degrees per second at any frame rate.
        this.transform.Rotate(Vector3.down * Time.deltaTime * 500);
    }
}
