using System;
using UnityEngine;

/// <summary>
/// Unity calls Start and Update by name; both bodies are empty here.
/// </summary>
[Serializable]
public class EnemyHealthNew : UnityEngine.MonoBehaviour
{
    public EnemyHealthNew()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
} // class EnemyHealthNew
