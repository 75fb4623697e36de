using UnityEngine;

public class TopDown : MonoBehaviour {
    public GameObject projectile;

    private CharacterController controller;

    public float moveSpeed = 10.0f;
    public float gravity = 20.0f;
    public float jumpSpeed = 12.0f;
    public float projectileSpeed = 20.0f;

    private Vector3 moveDirection = Vector3.zero;

    void Start()
    {
        controller = gameObject.GetComponent<CharacterController>();
    }

    void Update()
    {
        //create a vector which contains the x co-ord of the mouse
        Vector3 worldMousePosition = Vector3.zero;
        //create a ray acroos the screen to find out what the mouse has hit  
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        //if the ray hit something  
        if (Physics.Raycast(ray))
        {
            //take a point along the ray and assign it to our vector3
            worldMousePosition = ray.GetPoint(100);
        }
        //maintain objects height regardless of mouse direction/target position
        worldMousePosition.y = transform.position.y;
        //keep rotation in origin view, or with angle, maintain player object's height y, use x for rotation direction up (y)
        transform.LookAt(worldMousePosition);

            // Rebuilt every frame, so gravity contributes only gravity × deltaTime and never
            // builds up.
            moveDirection = new Vector3(0, 0, 0);
            // D takes priority over A, and W over S, when both are held.
            if (Input.GetKey(KeyCode.D))
            {
                moveDirection.x = moveSpeed;
            }
            else
                if (Input.GetKey(KeyCode.A))
                {
                    moveDirection.x -= moveSpeed;
                }


                //Up and Down move
                if (Input.GetKey(KeyCode.W))
                {
                    moveDirection.z = moveSpeed;
                }
                else
                    if (Input.GetKey(KeyCode.S))
                    {
                        moveDirection.z -= moveSpeed;
                    }

                moveDirection.y -= gravity * Time.deltaTime;
           controller.Move(moveDirection * Time.deltaTime);

           if (projectile && Input.GetButtonDown("Fire1"))
           {
               //spawn our bullet as a clonefrom the origin of our tank and orient it the same as our tank
               GameObject projectileInstance = (GameObject)Instantiate(projectile, //this is our bullet
                                                                        transform.position, //this is the orgin
                                                                        transform.rotation); //this is the rotation or facing direction
               Physics.IgnoreCollision(projectileInstance.collider, collider); //if we hit an enemy make sure we don't turn ourselves off from contact

               // Velocity is set directly, so projectile mass has no effect on speed.
               projectileInstance.rigidbody.velocity = transform.forward *
                                                       projectileSpeed; //normal vector multiplied by a force
           }



    }
    void OnGUI()
    {
    }

    /// <summary>
    /// percent is a fraction from 0 to 1, so 0.5 fills 100 of the 200 pixels.
    /// </summary>
    void DrawHealth(float percent)
    {
        GUI.Box(new Rect(0, 0, 200, 20), string.Empty);
        GUI.Box(new Rect(0, 0, 200 * percent, 20), string.Empty);
    }

}
