/*
 * Unity component with empty virtual Start, Update and Main; adds no behaviour.
 */
using UnityEngine;

public class EnemyHealthNew : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
