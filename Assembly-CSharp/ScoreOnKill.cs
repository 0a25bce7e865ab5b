using System;
using UnityEngine;

[Serializable]
public class ScoreOnKill : UnityEngine.MonoBehaviour
{
    private int score;

    public ScoreOnKill()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnCollisionEnter(UnityEngine.Collision col)
    {
        // Compares the hit collider's GameObject name, not its tag, with an exact, case-sensitive
        // match.
        if ((col.collider).name == "BulletEnemyTag")
        {
            score += 10;
            UnityEngine.MonoBehaviour.print("Collision with Enemy");
        }
    }

    public virtual void Main()
    {
    }
} // class ScoreOnKill
