/*
 * Destroys itself three seconds after starting and spawns the assigned explosion prefab, if any,
 * at its last position.
 */
using UnityEngine;

public class EnemyDead : MonoBehaviour
{
    public GameObject explosion;

    // Use this for initialization
    void Start()
    {
        Destroy(gameObject, 3);

    }

    void OnDestroy()
    {
        if (explosion)
        {
            Instantiate(explosion, transform.position, transform.rotation);
        }
    }
}
