using UnityEngine;

public class DiverPlayerTest : MonoBehaviour {

    public float moveSpeed;

    private CharacterController controller;
    private Texture2D healthBarFrameTex;
    private Texture2D healthBarTex;

    public int airMax = 10; //max health
    public int air = 5; // health
    public float maxSpeed = 10.0f;

	// Use this for initialization
	void Start () {
        controller = gameObject.GetComponent<CharacterController>();

        healthBarFrameTex = (Texture2D)Resources.Load("Textures/SpaceShooter/HealthBarFrame");
        healthBarTex = (Texture2D)Resources.Load("Textures/SpaceShooter/HealthBar");

    }
	
	// Update is called once per frame
	void Update () {

        // Once air drops below 1, the scene at build index 0 is requested, and the check repeats
        // every frame until it loads.
        if (air < 1) // load first scene
        {
            Application.LoadLevel(0);
        }

	}
}
