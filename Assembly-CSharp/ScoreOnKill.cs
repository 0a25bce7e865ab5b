/*
 * Adds ten to a private score and logs a message on each collision whose other collider is named
 * BulletEnemyTag.
 */
using UnityEngine;

public class ScoreOnKill : MonoBehaviour
{
    private int score;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnCollisionEnter(Collision col)
    {
        // Exact, case-sensitive match on the name of the collider's GameObject.
        if (col.collider.name == "BulletEnemyTag")
        {
            score += 10;
            print("Collision with Enemy");
        }
    }

    public virtual void Main()
    {
    }
}
