using UnityEngine;

public class EnemySpawner : MonoBehaviour {

    public GameObject enemy;
    public float spawnRate = 3;
    private float nextSpawn;

    // Update is called once per frame
    void Update() {


        if (Time.time > nextSpawn && enemy)
        {

            //spawn enemy
            float randomAngle = Random.value * 360.0f; //get a random value between 0-360
            //spawn enemy spin around our vector (note cos uses radians not degress, so convert)
            float spawnX = 0 + Mathf.Cos(randomAngle * Mathf.PI / 180.0f); // between -1 and 1
            float spawnZ = 0 + Mathf.Sin(randomAngle * Mathf.PI / 180.0f); // between -1 and 1
           
            // Spawns on a circle of radius 20 around the world origin at y = 0. For example, an
            // angle of 90 gives about (0, 0, 20).
            Instantiate(enemy, new Vector3(spawnX * 20, 0, spawnZ * 20), transform.rotation);
            // Spawns one enemy every spawnRate seconds. The first comes once game time passes
            // zero, since nextSpawn starts at 0.
            nextSpawn = Time.time + spawnRate; //next spawn

        }

    }

}
