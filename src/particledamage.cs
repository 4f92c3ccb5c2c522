/*
 * Unity component that clears a shared static flag on start and logs the other object's name on
 * each particle collision.
 */
using UnityEngine;

[System.Serializable]
public class particledamage : MonoBehaviour
{
    [System.NonSerialized]
    public static bool enemydetect;

    public particledamage()
    {
    }

    public virtual void Start()
    {
        enemydetect = false;
    }

    public virtual void Update()
    {
    }

    public virtual void OnParticleCollision(GameObject other)
    {
        Debug.Log("Name of other" + other.name);
    }

    public virtual void Main()
    {
    }
}
