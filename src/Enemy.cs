/*
 * Drives an enemy that chases and shoots: Start finds the object named Player once, and each frame
 * Update turns toward it, sets the rigidbody velocity to close in while it is farther than
 * attackRange, and otherwise calls Shoot. When health falls below 1 it spawns the optional
 * deadEnemy prefab carrying its current velocity and destroys itself.
 */
using UnityEngine;

public class Enemy : MonoBehaviour {

    public int healthMax = 100; //max health
    public int health = 100; // health
    public float moveSpeed = 5;
    public GameObject deadEnemy;
    public GameObject projectile;
    public float projectileDamage = 10;
    public float projectileSpeed = 30;
    public float fireRate = 2;
    /// <summary>
    /// Starts at 0, so the first shot can fire as soon as the player is in range.
    /// </summary>
    private float nextFire;
    public float attackRange = 5;

    private GameObject target;
    private bool isDead;


	// Use this for initialization
	void Start () {
        target = GameObject.Find("Player");

	}

    // Update is called once per frame
    void Update()
    {
        if (isDead)
        {
            return;
        }
        if (health < 1) // we die
        {
            if (deadEnemy)
            {
                GameObject deadEnemyInstance = (GameObject)Instantiate(deadEnemy, transform.position, transform.rotation);
                deadEnemyInstance.rigidbody.velocity = rigidbody.velocity;
            }
            Destroy(gameObject);
            isDead = true;
        }

        //Look at and dash towards player's position

        if (target)
        {
            transform.LookAt(target.transform.position);
            //distance from player
            float distance = Vector3.Distance(transform.position, target.transform.position);

            if (distance > attackRange)
            {
                rigidbody.velocity = (target.transform.position - transform.position).normalized * moveSpeed;
            } else
            {
                Shoot();
            }
        }
    }

    void Shoot()
    {
        // Rate limit: with fireRate 2, a shot at time 3 blocks the next one until time is past 5.
        if (Time.time > nextFire && projectile)
        {

            GameObject projectileInstance = (GameObject)Instantiate(projectile, transform.position, transform.rotation);
            Physics.IgnoreCollision(projectileInstance.collider, collider);
            // Projectile speed adds the enemy's moveSpeed, giving 5 + 30 = 35 with the defaults,
            // applied at once as a VelocityChange regardless of mass.
            Vector3 direction = transform.forward * (moveSpeed + projectileSpeed);
            projectileInstance.rigidbody.AddForce(direction, ForceMode.VelocityChange);
            Destroy(projectileInstance, 5);
            nextFire = Time.time + fireRate; // set next time we can shoot
        }
    }

    void OnTriggerEnter(Collider other)
    {

    }

    void OnCollisionEnter(Collision other)
    {
    }


}
