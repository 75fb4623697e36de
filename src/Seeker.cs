using UnityEngine;

public class Seeker : MonoBehaviour {
    
    private GameObject target;
    public float moveSpeed = 5;

	// Use this for initialization
	void Start () {
        target = GameObject.Find("Player");

	}

    // Update is called once per frame
    void Update()
    {
        // Turns to face the object named Player, then moves along its own forward axis at
        // moveSpeed units per second.
        transform.LookAt(target.transform);
        transform.Translate(0, 0, moveSpeed * Time.deltaTime);
    }

    // OnCollisionEnter is called when this collider/rigidbody has begun
    // touching another rigidbody/collider.
    void OnCollisionEnter(Collision col)
    {

    }
}
