/*
 * Controls a tank-style player kept on the y = 0 plane. Turn keys rotate it, holding up or W
 * accelerates and releasing decelerates, and the CharacterController moves it along its facing. A
 * click or Space fires a projectile toward the mouse, and OnGUI draws a health bar and a crosshair
 * in place of the hidden cursor. Health below 1 reloads scene 0.
 */
using UnityEngine;

public class Player : MonoBehaviour
{

    public float moveSpeed;
    public GameObject projectile;
    public Texture2D crosshair;

    private CharacterController controller;
    private Texture2D healthBarFrameTex;
    private Texture2D healthBarTex;

    public int healthMax = 100; //max health
    public int health = 100; // health
    public float maxSpeed = 10.0f;
    public float rotateSpeed = 90.0f;
    public float acceleration = 5.0f;
    public float projectileSpeed = 30.0f;

    // Use this for initialization
    void Start()
    {
        controller = gameObject.GetComponent<CharacterController>();

        healthBarFrameTex = (Texture2D)Resources.Load("Textures/SpaceShooter/HealthBarFrame");
        healthBarTex = (Texture2D)Resources.Load("Textures/SpaceShooter/HealthBar");

        

        Screen.showCursor = false;

    }

    // Update is called once per frame
    void Update()
    {

        if (health < 1)
        {
            Application.LoadLevel(0);
        }
        //Rotate

        if (Input.GetKey(KeyCode.RightArrow) || Input.GetKey(KeyCode.D))
        {
            // Right takes priority: when both directions are held, only the right turn applies.
            transform.Rotate(0, rotateSpeed * Time.deltaTime, 0);
        }
        else
            if (Input.GetKey(KeyCode.LeftArrow) || Input.GetKey(KeyCode.A))
            {
                transform.Rotate(0, -rotateSpeed * Time.deltaTime, 0);
            }

        //if up button/key is pressed and held

        if (Input.GetKey(KeyCode.UpArrow) || Input.GetKey(KeyCode.W))
        {
            // Speed stays within 0..maxSpeed; with acceleration 5 and a 0.02 s frame it grows 0.1
            // per frame, reaching 10 after two seconds held.
            moveSpeed = Mathf.Min(maxSpeed, moveSpeed + acceleration * Time.deltaTime);
        }
        else
        {
            moveSpeed = Mathf.Max(0.0f, moveSpeed - acceleration * Time.deltaTime);
        }
        controller.Move(transform.forward * moveSpeed * Time.deltaTime);
        //SET OBJECT to materialize a set height y
        transform.position = new Vector3(transform.position.x, 0.0f, transform.position.z);

        //IF FIRE BUTTON pressed , spawn (instantiate)
        if (Input.GetMouseButtonDown(0) || Input.GetKeyDown(KeyCode.Space))
        {
            Shoot();
        }



    }

    void OnGUI()
    {
        //DRAW HEALTHBAR AND CROSSHAIR
        GUI.DrawTexture(new Rect(0, 0, 200 * ((float)health / healthMax), 32), healthBarTex);
        // The frame is drawn after the bar so it sits on top; the bar is 200 * health/healthMax
        // wide, and the float cast avoids integer division, so health 50 of 100 gives 100 px.
        GUI.DrawTexture(new Rect(0, 0,200, 32), healthBarFrameTex);
        // Input.mousePosition has its origin at bottom-left and GUI at top-left, so y is flipped;
        // subtracting 32 centres the 64-pixel crosshair on the pointer.
        GUI.DrawTexture(new Rect(Input.mousePosition.x -  32, Screen.height - Input.mousePosition.y  - 32, 64, 64), crosshair);
    }

    void Shoot()
    {
        if (projectile)
        {
            GameObject projectileInstance = (GameObject)Instantiate(projectile, transform.position, transform.rotation);
            Physics.IgnoreCollision(projectileInstance.collider, collider);

            //GET MOUSE POS
            Vector3 worldMousePosition = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, Camera.main.transform.position.y - transform.position.y));
            // The screen point's depth is the camera's height above the player, which for a
            // downward-facing camera lands on the player's plane; y is then pinned to it so the
            // shot travels level.
            worldMousePosition.y = transform.position.y;

            //CALCULATE VECTOR TO WORLD MOUSE POSITION
            Vector3 worldMouseDirection = (worldMousePosition - transform.position).normalized * (moveSpeed + projectileSpeed);

            projectileInstance.rigidbody.AddForce(worldMouseDirection , ForceMode.VelocityChange);
            Destroy(projectileInstance, 5 );

        }

    }

    void OnTriggerEnter(Collider other)
    {

    }
    void OnCollisionEnter(Collision other)
    {

        
    }

    void OnControllerColliderHit(ControllerColliderHit other)
    {
    }

}
