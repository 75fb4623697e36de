/*
 * Runs one underwater dive level. The diver moves through a CharacterController, and its buoyancy
 * comes from an air supply that drains over time and changes when the diver touches pickups and
 * creatures. Update drives air, gravity, timers and movement, but only while gameState is ACTIVE.
 * OnTriggerEnter changes air, velocity caps, timers, lives and stored progress according to the
 * other object's tag. OnGUI draws the air bar and, depending on the state, runs the respawn delay,
 * the pause menu or the results screen. Saved progress lives in per-level arrays read and written
 * through LevelSelectFunctions and indexed by GetCurrentLevel.
 */
using UnityEngine;

/// <summary>
/// Needs a CharacterController on the same GameObject. Start fetches it, and Update and the
/// out-of-air branch use it without a null check.
/// </summary>
public class SideScroller : MonoBehaviour
{
    /// <summary>
    /// ACTIVE is the only state in which Update runs gameplay. OnGUI branches on WIN, LOSE and
    /// PAUSED to show the delay, results or pause menus.
    /// </summary>
    public enum GameStates // define your own data type with named values
    {
        ACTIVE,
        WIN,
        LOSE,
        PAUSED
    }
    //Start
    public Vector3 startPosition;
    //Projectiles
    public GameObject projectile;
    /// <summary>
    /// Seconds left during which tilt input is ignored. This lets a knockback velocity set by a
    /// turtle or squid hit keep its horizontal part. Update counts it down.
    /// </summary>
    private float movementDelayTimer = 0;
    /// <summary>
    /// Tilt is multiplied by moveSpeed times 3, so the default 6 gives a factor of 18.
    /// </summary>
    public float moveSpeed = 6f;
    //Movement
    public float gravity = 2f;
    public float gravityMax = 10f;
    /// <summary>
    /// Current air. Every pickup caps it at airMax, and once it is no longer positive, Update ends
    /// the current life. It also selects the gravity value in Update and the bar fill in OnGUI.
    /// </summary>
    public float air = 10f;
    public float airMax = 20f;
    public float airDuration = .5f;
    /// <summary>
    /// Assigned to moveDirection.y on a grounded jump, before the rising-speed cap is applied in
    /// the same frame.
    /// </summary>
    public float jumpSpeed = 12f;
    /// <summary>
    /// Length of the push a squid hit gives the diver.
    /// </summary>
    public float thrustSpeed = 10f;
    public float projectileSpeed = 20f;
    //Scoring
    public int Score = 0;
    /// <summary>
    /// Metres reached. Each active frame recomputes it from the absolute y position, truncated to
    /// tenths. It is compared with Depth2 for the per-level record.
    /// </summary>
    public float Depth = 0;
    /// <summary>
    /// Spare tries. When air runs out with Life above zero, the diver respawns and Life drops by
    /// one, so the default of 1 allows two dives. Diver suits add more.
    /// </summary>
    public int Life = 1;
    public int Star = 0;
    /// <summary>
    /// The stored best score for this level, loaded in Start. It is only read for comparison and is
    /// not updated during play.
    /// </summary>
    public int Score2 = 0;
    /// <summary>
    /// The stored best depth for this level, loaded in Start from the MaxDepth array.
    /// </summary>
    public float Depth2 = 0;
    /// <summary>
    /// Upper limit on moveDirection.y. A turtle hit raises it to 5 and a squid hit to 10, so their
    /// knockbacks are not flattened; air pickups set it back to 2.
    /// </summary>
    private float terminalVelocityUp = 2f;
    /// <summary>
    /// Lower limit on moveDirection.y, capping sinking speed at 10 units per second.
    /// </summary>
    private float terminalVelocityDown = -10f;
    //GamStates
    public GameStates gameState = GameStates.ACTIVE;
    private bool gotHighScore;
    private bool gotMaxDepth2;
    /// <summary>
    /// Set when this dive beats the stored per-level depth. It adds the record line to the results
    /// text.
    /// </summary>
    private bool gotBestDepth;
    /// <summary>
    /// Set only the first time this level's collectable is taken. It adds the aquarium line to the
    /// results.
    /// </summary>
    private bool gotNewCollectable;
    private bool gotNewTreasure;
    /// <summary>
    /// True when the stored star count for this level already met its requirement at Start. The
    /// results screen then neither shows the star goal nor unlocks the gift again.
    /// </summary>
    private bool alreadyHasGiftItem;
    private float playTime = 0f;
    //Timers
    public float beltTimer = 0;
    /// <summary>
    /// While positive, Update zeroes moveDirection every active frame, so a stingray or jellyfish
    /// hit freezes the diver.
    /// </summary>
    public float stunTimer = 0;
    /// <summary>
    /// Buoy lift time. It counts down only while beltTimer is not positive, which is why a buoy hit
    /// zeroes beltTimer.
    /// </summary>
    public float bouyTimer = 0f;
    /// <summary>
    /// Tracks whether an anchor is attached, so the animation can be reset once when beltTimer runs
    /// out.
    /// </summary>
    public bool beltIsActive = false;
    public bool bouyIsActive = false;
    /// <summary>
    /// Set while the full-air animation is playing. It lets the animation be reset once when air
    /// drops to 6.5 or below.
    /// </summary>
    public bool bloatIsActive = false;
    public bool StunTimerIsActive = false;
    //Effects
    public GameObject treasureParticle;
    //End Game Delay
    public float endGameDelay = 3f;
    /// <summary>
    /// The Time.time at which the respawn or results screen takes over after a win or loss. Zero
    /// means the delay has not started yet.
    /// </summary>
    private float endGameTimer = 0f;
    //Objects
    private CharacterController controller;
    //GUI Settings
    public GUISkin skin;
    public GUISkin skin2;
    public GUISkin skin3;
    public GUISkin skin4;
    //Progress Bar
    public Texture2D barBG;
    public Texture2D bar;
    public Texture2D barMask;
    public Texture2D unifiedHudBg;
    public Texture2D unifiedHud;
    public Texture2D unifiedHudDanger;
    public Texture2D lockIcon;
    /// <summary>
    /// Per-level unlock flags, reread from storage on each results-screen call.
    /// </summary>
    private bool[] unlockedList;
    //Placement Helper Variables
    private float buttonWidth = Screen.width / 1.4f;
    private int buttonHeight = Screen.width / 14;
    private int buttonHeight2 = Screen.height / 11;
    private float buttonWidth3 = Screen.width / 1.1f;
    private float buttonHeight3 = Screen.width / 6.6f;
    /// <summary>
    /// At 5, the danger overlay toggles every 0.2 seconds while air is below 2.
    /// </summary>
    private float flickersPersecond = 5f;
    private float nextFlicker = 0;//flicker ouput,eg pulsing text
    /// <summary>
    /// Toggled by the flicker timer in Update. DrawHealth draws the danger overlay only while it is
    /// true.
    /// </summary>
    private bool showDangerHUD;


    /// <summary>
    /// Velocity in units per second, kept between frames. Update subtracts gravity from its y each
    /// frame, and trigger hits overwrite it with knockbacks.
    /// </summary>
    public Vector3 moveDirection = Vector3.zero;

    //Audio
    public AudioClip airBubbleSnd;
    public AudioClip airDoubleBubbleHitSnd;
    public AudioClip starHitSnd;
    public AudioClip urchinHitSnd;
    public AudioClip subHitSnd;
    public AudioClip mineHitSnd;
    public AudioClip crabHitSnd;
    public AudioClip treasureHitSnd;
    public AudioClip stingrayHitSnd;
    public AudioClip jellyHitSnd;
    public AudioClip suitHitSnd;
    public AudioClip squidHitSnd;
    public AudioClip collectableHitSnd;
    public AudioClip turtleHitSnd;
    public AudioClip bouyHitSnd;
    public AudioClip anchorHitSnd;
    public AudioClip airtankHitSnd;
    public AudioClip noAirDieSnd;
    public AudioClip ButtonSound;



    public GameObject starBurst;
    /// <summary>
    /// Played once when air first falls below 2. The returned source is kept so the beep is not
    /// started again every frame.
    /// </summary>
    public AudioClip lowAirBeep;
    AudioSource lowAirSource;


    void Awake()
    {

    }
    // Use this for initialization
    void Start()
    {
        // Places the diver at startPosition. Checkpoints later overwrite startPosition, and
        // respawns read it.
        transform.position = startPosition;
        // Every missing key triggers initializePlayerPrefs before the arrays are read. The reads
        // below index directly with GetCurrentLevel, so each stored array must have an entry for
        // this level.
        if (!LevelSelectFunctions.HasKey("StarCountRequirements"))
        {
            PlayerPrefManager.Instance.initializePlayerPrefs();
        }

        if (!LevelSelectFunctions.HasKey("StarCount"))
        {
            PlayerPrefManager.Instance.initializePlayerPrefs();
        }
        if (!LevelSelectFunctions.HasKey("AquariumItems"))
        {
            PlayerPrefManager.Instance.initializePlayerPrefs();
        }

        if (!LevelSelectFunctions.HasKey("AquariumNew"))
        {
            PlayerPrefManager.Instance.initializePlayerPrefs();
        }
        if (!LevelSelectFunctions.HasKey("GiftNew"))
        {
            PlayerPrefManager.Instance.initializePlayerPrefs();
        }
        if (!LevelSelectFunctions.HasKey("GiftText"))
        {
            PlayerPrefManager.Instance.initializePlayerPrefs();
        }

        if (!LevelSelectFunctions.HasKey("HighScore"))
        {
            PlayerPrefManager.Instance.initializePlayerPrefs();
        }
        // Takes this level's stored best score. For example, in scene 23 GetCurrentLevel returns
        // 3, so slot 3 is read.
        int[] tempHighScore = LevelSelectFunctions.GetIntArray("HighScore");
        Score2 = tempHighScore[GetCurrentLevel()];
        // MaxDepth2 holds one float shared by all levels and is read later by StoreMaxDepth2. The
        // per-level record comes from the MaxDepth array read below.
        if (!LevelSelectFunctions.HasKey("MaxDepth2"))
        {
            PlayerPrefManager.Instance.initializePlayerPrefs();
        }
        if (!LevelSelectFunctions.HasKey("MaxDepth"))
        {
            PlayerPrefManager.Instance.initializePlayerPrefs();
        }
        float[] tempMaxDepth = LevelSelectFunctions.GetFloatArray("MaxDepth");
        Depth2 = tempMaxDepth[GetCurrentLevel()];
        Score = 0;
        Depth = 0;
        Star = 0;
        // Brings time back to normal after a scene change. Pause sets timeScale to 0, and the
        // pause menu's scene buttons load other scenes without restoring it.
        Time.timeScale = 1;
        controller = gameObject.GetComponent<CharacterController>();
        int[] tempStarCountRequirements = LevelSelectFunctions.GetIntArray("StarCountRequirements");
        int availableRequirementCount = tempStarCountRequirements[GetCurrentLevel()];
        int[] tempStarCount = LevelSelectFunctions.GetIntArray("StarCount");
        int availableStarCount = tempStarCount[GetCurrentLevel()];
        // With a requirement of 3 and a stored best of 3 stars, the gift counts as already earned,
        // so the results screen skips the star goal.
        if (availableStarCount >= availableRequirementCount)
        {
            alreadyHasGiftItem = true;
        }

        controller = gameObject.GetComponent<CharacterController>();
    }

    // Update is called once per frame
    void Update()
    {
        //Reload
        if (Input.GetKeyDown(KeyCode.R) == true)
        {
            // Reload works in any state, including paused; Start in the reloaded scene resets
            // timeScale.
            Application.LoadLevel(Application.loadedLevel);
        }

        //Pause
        if (Input.GetKeyDown(KeyCode.P) == true)
        {
            // Same toggle as the on-screen tap area in OnGUI. P has no effect during WIN or LOSE.
            if (gameState == GameStates.ACTIVE)
            {
                gameState = GameStates.PAUSED;
                Time.timeScale = 0;
            }
            else if (gameState == GameStates.PAUSED)
            {
                gameState = GameStates.ACTIVE;
                Time.timeScale = 1;

            }
        }

        // Everything below runs only while ACTIVE. Paused, won or lost dives freeze air, timers
        // and movement, and OnGUI handles those states.
        if (gameState != GameStates.ACTIVE)
        {
            return;
        }
        //PlayTime
        Depth = Mathf.Floor(Mathf.Abs(transform.position.y) * 10f) / 10f;
        // Depth above truncates to tenths: y = -12.37 gives 123.7, floored to 123, so 12.3 metres.
        // playTime accumulates scaled time only while active.
        playTime = playTime + Time.deltaTime;

        //Hit delay
        if (movementDelayTimer > 0)
        {
            // Counts down in scaled time, so a 0.2 s delay lasts 0.2 s of active play.
            movementDelayTimer -= Time.deltaTime;
        }

        //Air
        if (air > 0)
        {
            // airDuration is the loss per second: with 0.5 the default 10 air lasts 20 seconds.
            air -= airDuration * Time.deltaTime;
        }
        else
        {
            // Air is gone. With a spare life, the state only turns to LOSE, and OnGUI respawns the
            // diver after endGameDelay. With none, this dive's depth and stars are saved here and
            // movement stops.
            if (Life > 0)
            {

                gameState = GameStates.LOSE; //Didn't have enough air to continue onward

                // The return skips movement for this frame. Later frames return early at the
                // ACTIVE check until OnGUI restores the state.
                BroadcastMessage("OverrideAnimation", 6, SendMessageOptions.DontRequireReceiver);
                return;
            }
            else
            {

                BroadcastMessage("OverrideAnimation", 6, SendMessageOptions.DontRequireReceiver);

                // Writes the per-level depth record at once, and also offers the depth to the
                // single global maximum kept under MaxDepth2.
                if (Depth > Depth2)
                {
                    float[] tempMaxDepth = LevelSelectFunctions.GetFloatArray("MaxDepth");
                    tempMaxDepth[GetCurrentLevel()] = Depth;
                    LevelSelectFunctions.SetFloatArray("MaxDepth", tempMaxDepth);

                    gotBestDepth = true;
                    print("You went lower than ever: " + Depth);

                    StoreMaxDepth2();

                }
                // StoreStarCount keeps only the higher of this dive's stars and the stored count.
                StoreStarCount();
                gameState = GameStates.LOSE;//Didn't have enough air to continue onward
                // Disabling the controller stops any further Move, even if the state were to
                // change again.
                controller.enabled = false; //Makes it Impossible to Continue
                return;
            }

        }
        //Timers
        if (beltTimer > 0)
        {
            // The anchor countdown runs first; while it is positive, both the buoy countdown and
            // the gravity table below are skipped.
            beltTimer -= Time.deltaTime;
        }
        else
        {
            if (beltIsActive == true)
            {
                beltIsActive = false;
                BroadcastMessage("OverrideAnimation", 0, SendMessageOptions.DontRequireReceiver);
            }
            // The buoy countdown runs only after the belt has expired, and the gravity table only
            // after both have. This keeps the fixed gravity from an anchor (7) or buoy (-12) in
            // force until its timer ends.
            if (bouyTimer > 0)
            {
                bouyTimer -= Time.deltaTime;
            }
            else
            {

                if (bouyIsActive == true)
                {
                    bouyIsActive = false;

                    BroadcastMessage("OverrideAnimation", 0, SendMessageOptions.DontRequireReceiver);
                }
                //Specif gravity factors
                if (air > 1)
                {
                    // Each later test in this chain overrides the earlier ones, so the highest
                    // threshold passed wins: air 7.5 ends at -2, and air 9.5 at -5. Negative
                    // gravity raises moveDirection.y, so a fuller tank floats the diver up. At air
                    // 1 or below no branch runs, and gravity keeps its last value.
                    gravity = 6;
                }
                if (air > 2)
                {
                    gravity = 5;
                }
                if (air > 3)
                {
                    gravity = 4;
                }
                if (air > 4)
                {
                    gravity = 3;
                }
                if (air > 5)
                {
                    gravity = 2;
                }
                if (air > 6)
                {
                    gravity = 1;
                }
                if (air > 7)
                {
                    gravity = -2;
                }
                if (air > 8)
                {
                    gravity = -3;
                }
                if (air > 9)
                {
                    gravity = -5;
                }
            }

        }
        //Full Air Animation
        if (air > 6.5f)
        {
            // The bloated animation shows only without a buoy or anchor attached, because those
            // set their own override animations.
            if (!bouyIsActive && !beltIsActive)
            {
                bloatIsActive = true;
                // Sent every frame while air stays above 6.5, not just on entry.
                BroadcastMessage("SetAnimation", 8, SendMessageOptions.DontRequireReceiver);
            }
        }
        else
        {
            if (bloatIsActive)
            {
                bloatIsActive = false;
                // Returns to the default animation once, when air drops to 6.5 or below.
                BroadcastMessage("OverrideAnimation", 0, SendMessageOptions.DontRequireReceiver);
            }
        }
        //Danger Air Animation
        if (air < 2)
        {
            // The danger flag flips whenever the next flicker time has passed, producing a
            // blinking air bar.
            if (Time.time > nextFlicker)
            {
                showDangerHUD = !showDangerHUD;
                // With 5 flickers per second, the next flip comes 0.2 seconds later.
                nextFlicker = Time.time + 1 / flickersPersecond;
            }
            if (lowAirSource == null)
            {
                // Starts the beep only when no source is held, so it is not restarted each frame.
                lowAirSource = SoundManager.PlaySimple(lowAirBeep);
            }
        }

        //Is on the ground
        if (controller.isGrounded)
        {
            // Clears the velocity on every grounded frame, so landing stops any knockback or drift
            // before the jump and tilt are applied.
            moveDirection = new Vector3(0, 0, 0);
            //Jump
            if (Input.GetKeyDown(KeyCode.Space))
            {
                // The rising-speed cap below runs in the same frame, so with the default cap of 2
                // the jump leaves at 2 units per second rather than 12.
                moveDirection.y = jumpSpeed;
            }
        }

        //Move Character from Input
        if (movementDelayTimer <= 0)
        {
            // Tilt sets the horizontal speed directly. For example, acceleration.y of -0.5 gives
            // 0.5 × 6 × 3 = 9 units per second to the right.
            moveDirection.x = -Input.acceleration.y * moveSpeed * 3;
        }


        //Gravity
        moveDirection.y -= gravity * Time.deltaTime;

        //Limit Falling Speeds
        if (moveDirection.y < terminalVelocityDown)
        {
            // Caps sinking speed while keeping the horizontal part.
            moveDirection = new Vector3(moveDirection.x, terminalVelocityDown, moveDirection.z);
        }
        //Limit Rising Speed
        else if (moveDirection.y > terminalVelocityUp)
        {
            moveDirection = new Vector3(moveDirection.x, terminalVelocityUp, moveDirection.z);
        }
        //Prevent Movement When hit
        if (stunTimer > 0)
        {
            // A stun overrides everything computed above for this frame, including gravity and
            // tilt.
            stunTimer -= Time.deltaTime;
            moveDirection = Vector3.zero;
        }
        //Apply animation for horizontal movement
        if (moveDirection.x > 2.5f || moveDirection.x < -2.5f)
        {
            // Uses the swim animation above 2.5 units per second in either direction, and idle
            // otherwise.
            BroadcastMessage("SetAnimation", 1, SendMessageOptions.DontRequireReceiver);
        }
        else
        {
            BroadcastMessage("Idle", SendMessageOptions.DontRequireReceiver);
        }
        //Update Position
        controller.Move(moveDirection * Time.deltaTime);
        // Pins z to 0 after the move, so collisions cannot push the diver off the 2D plane.
        transform.position = new Vector3(transform.position.x, transform.position.y, 0);



    }


    /// <summary>
    /// Matches the other collider's tag against a single if/else chain, so each contact applies at
    /// most one effect. Hazards destroy the collider at once and the GameObject after a delay, so
    /// the hit cannot repeat while the creature plays its hit animation.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        //AirBubble
        if (other.tag == "AirBubble")
        {
            print("hit airbubble");

            SoundManager.PlaySimple(airBubbleSnd);
            //Air
            air += 1;
            // Caps air at airMax. For example, 19.5 + 1 becomes 20.
            if (air > airMax)
            {
                air = airMax;
            }
            //Apply Vertical Force if no Bouys
            if (beltTimer <= 0)
            {
                // Halves vertical speed unless an anchor is attached; for example, rising at 2
                // becomes 1.
                moveDirection = new Vector3(moveDirection.x, moveDirection.y / 2, moveDirection.z);
            }

            //Destroy Object
            Destroy(other.gameObject);
            // Returns the rising cap to its normal 2, ending any raised cap from a turtle or squid
            // hit.
            terminalVelocityUp = 2;
        }

        //Turtle
        else if (other.tag == "Turtle")
        {

            SoundManager.PlaySimple(turtleHitSnd);

            Destroy(other.gameObject, 12.2f);
            Destroy(other.collider);
            // The knockback below points from the turtle to the diver with a length of 10. Raising
            // the rising cap to 5 keeps its upward part from being cut to 2, and the 0.2 s
            // movement delay stops tilt from replacing its x.
            other.BroadcastMessage("SetAnimationNoloop", 1, SendMessageOptions.DontRequireReceiver);

            //Knock back
            moveDirection = (transform.position - other.transform.position).normalized * 10;

            //Turtle flies through the air
            terminalVelocityUp = 5;
            //Prevent from moving..sets movementDelay Timer
            movementDelayTimer = 0.2f;
        }

        //Sea Urchin
        else if (other.tag == "Urchin")
        {

            SoundManager.PlaySimple(urchinHitSnd);

            Destroy(other.gameObject, 12.3f);
            Destroy(other.collider);
            other.BroadcastMessage("SetAnimationNoloop", 1, SendMessageOptions.DontRequireReceiver);

            // Empties air, so the next active Update takes the out-of-air branch and costs a life
            // or ends the dive.
            air = 0;

        }

        //Mine
        else if (other.tag == "Mine")
        {
            // Same effect as an urchin: the out-of-air branch runs on the next active frame.
            air = 0;
            other.SendMessage("Explode"); //Take Damage	
        }

        //Star
        else if (other.tag == "Star")
        {
            print("hit Star");
            SoundManager.PlaySimple(starHitSnd);

            Instantiate(starBurst, other.transform.position, Quaternion.identity);
            Destroy(other.gameObject, 0.9f);
            Destroy(other.collider);
            other.BroadcastMessage("SetAnimationNoloop", 1, SendMessageOptions.DontRequireReceiver);

            // Counted for this dive only. StoreStarCount saves it on a win or final loss, and the
            // results screen compares it with the gift requirement.
            Star += 1; //Draw Star Counter

        }

        //Checkpoints
        else if (other.tag == "Checkpoint")
        {
            print("hit Checkpoint");
            SoundManager.PlaySimple(subHitSnd);
            // Respawns after a lost life return here instead of to the level start.
            startPosition = transform.position; //Start at last checkpoint if you die
        }

        //Double Air Bubble
        else if (other.tag == "AirBubbleDouble")
        {
            print("hit AirBubbleDouble");
            SoundManager.PlaySimple(airDoubleBubbleHitSnd);
            //AddAir
            air += 2;
            // The double bubble adds 2 air, capped at airMax.
            if (air > airMax)
            {
                air = airMax;
            }
            //Destory
            Destroy(other.gameObject);
            terminalVelocityUp = 2;
        }

        //Airtank
        else if (other.tag == "AirTank")
        {
            print("hit AirTank");
            SoundManager.PlaySimple(airtankHitSnd);
            //AddAir
            air += 10;
            // An air tank adds 10 air, capped at airMax: 15 + 10 becomes 20.
            if (air > airMax)
            {
                air = airMax;
            }
            //Destory
            Destroy(other.gameObject);
            terminalVelocityUp = 2;

        }
        //Bouy
        else if (other.tag == "Bouy")
        {
            print("hit Bouy");
            SoundManager.PlaySimple(bouyHitSnd);
            //Attach
            other.transform.parent = transform;
            //Destroy Sprite
            Destroy(other.gameObject);
            //Start Timer
            bouyTimer = 7;
            // Seven seconds of lift. Zeroing beltTimer below matters because the buoy timer only
            // counts down once the belt timer is not positive.
            bouyIsActive = true;
            bloatIsActive = false;
            BroadcastMessage("OverrideAnimation", 3, SendMessageOptions.DontRequireReceiver);
            //Override Anchor Settings
            beltTimer = 0;
            beltIsActive = false;
            // Negative gravity makes Update increase moveDirection.y, so the diver rises until the
            // rising cap stops it.
            gravity = -12;
        }
        //Anchor
        else if (other.tag == "Anchor")
        {
            print("hit Anchor");
            SoundManager.PlaySimple(anchorHitSnd);
            //Attach
            other.transform.parent = transform;
            //Destroy Sprite
            Destroy(other.gameObject);
            //Start Timer
            beltTimer = 10;
            // Ten seconds of extra weight, cancelling any buoy.
            beltIsActive = true;
            bloatIsActive = false;
            BroadcastMessage("OverrideAnimation", 4, SendMessageOptions.DontRequireReceiver);
            //Override Bouy Settings		
            bouyTimer = 0;
            bouyIsActive = false;
            // Positive gravity of 7 sinks the diver. It holds for the whole belt time, because the
            // air-based table is skipped while beltTimer is positive.
            gravity = 7;
        }
        //Crab
        else if (other.tag == "Crab")
        {
            print("hit Crab");
            SoundManager.PlaySimple(crabHitSnd);
            Destroy(other.gameObject, .5f);
            Destroy(other.collider);
            other.BroadcastMessage("SetAnimation", 1, SendMessageOptions.DontRequireReceiver);
            // Costs one air without clamping here. If air goes to zero or below, the next Update
            // takes the out-of-air branch.
            air -= 1;
        }
        //Stingray
        else if (other.tag == "StingRay")
        {

            print("hit StingRay");
            SoundManager.PlaySimple(stingrayHitSnd);
            Destroy(other.gameObject, 0.2f);
            Destroy(other.collider);
            other.BroadcastMessage("SetAnimation", 1, SendMessageOptions.DontRequireReceiver);
            // Freezes movement for 0.2 seconds and also costs one air.
            stunTimer = 0.2f;
            air -= 1;
            BroadcastMessage("SetAnimationNoloop", 5, SendMessageOptions.DontRequireReceiver);
        }
        //JellyFish
        else if (other.tag == "JellyFish")
        {
            print("hit JellyFish");
            SoundManager.PlaySimple(jellyHitSnd);
            Destroy(other.gameObject, 0.5f);
            Destroy(other.collider);
            other.BroadcastMessage("SetAnimation", 1, SendMessageOptions.DontRequireReceiver);
            //StunTimer
            StunTimerIsActive = true;
            bloatIsActive = false;
            BroadcastMessage("SetAnimationNoloop", 5, SendMessageOptions.DontRequireReceiver);
            // Freezes movement for half a second without costing air.
            stunTimer = .5f;
        }
        //Squid
        else if (other.tag == "Squid")
        {

            SoundManager.PlaySimple(squidHitSnd);

            Destroy(other.collider);
            // Stops tilt input for half a second so the thrust keeps its horizontal part. The same
            // value sets the squid's destruction delay below.
            movementDelayTimer = .5f;

            Vector3 EnemyThrust = other.transform.forward;
            EnemyThrust.x *= -1;
            EnemyThrust.y *= -1;
            // Both x and y of the squid's forward vector are reversed. For example, forward (1, 0,
            // 0) becomes (-1, 0, 0) × 10, which throws the diver left at 10, with the rising cap
            // raised to match.
            moveDirection = EnemyThrust * thrustSpeed;
            terminalVelocityUp = 10;
            other.transform.parent = transform;
            other.BroadcastMessage("SetAnimation", 1, SendMessageOptions.DontRequireReceiver);
            Destroy(other.gameObject, movementDelayTimer);


        }

        //Diver Suit
        else if (other.tag == "DiverSuit")
        {
            print("hit DiverSuit");
            SoundManager.PlaySimple(suitHitSnd);
            Destroy(other.gameObject);
            // Adds a spare try, used when air next runs out.
            Life += 1;
        }
        //Treasure
        else if (other.tag == "Treasure")
        {
            print("You Found Treasure..Level Unlocked");
            SoundManager.PlaySimple(treasureHitSnd);
            other.BroadcastMessage("SetAnimationNoloop", 1, SendMessageOptions.DontRequireReceiver);

            Instantiate(treasureParticle, other.transform.position, Quaternion.identity);
            BroadcastMessage("OverrideAnimation", 7, SendMessageOptions.DontRequireReceiver);

            // Leaving ACTIVE stops Update, and OnGUI shows the results after endGameDelay.
            gameState = GameStates.WIN;



            StoreStarCount();
            StoreMaxDepth2();
            //Save Progress for unlocking next level
            bool[] tempLevelUnlock = LevelSelectFunctions.GetBoolArray("LevelUnlock");
            int currentLevel = GetCurrentLevel();

            // Unlocks the next level unless this is the last entry in the stored array.
            if (currentLevel < tempLevelUnlock.Length - 1)
            {

                tempLevelUnlock[(currentLevel + 1)] = true;
            }
            // These branches also unlock later levels by fixed indices, so the stored array must
            // have at least 31 entries when levels 5, 20, 25 or 30 are won.
            if (currentLevel == 4)
            {
                //Level 5 Jump to #11
                tempLevelUnlock[10] = true;
                //Level 5 Jump to #16
                tempLevelUnlock[15] = true;
                //Level 5 Jump to #21
                tempLevelUnlock[20] = true;
            }
            if (currentLevel == 19)
            {
                //Level 20 Jump to #26
                tempLevelUnlock[25] = true;
            }
            if (currentLevel == 24)
            {

                tempLevelUnlock[25] = true;
                tempLevelUnlock[30] = true;
            }
            if (currentLevel == 29)
            {
                //Level 30 Jump to #31
                tempLevelUnlock[30] = true;
            }
            LevelSelectFunctions.SetBoolArray("LevelUnlock", tempLevelUnlock);



        }
        //Collectable
        else if (other.tag == "Collectable")
        {
            bool[] tempAquariumItems = LevelSelectFunctions.GetBoolArray("AquariumItems");
            bool[] tempShowNewAquariumItem = LevelSelectFunctions.GetBoolArray("AquariumNew");
            // Runs only if this level's exhibit is not already owned. Otherwise the collectable
            // stays in the scene and nothing happens.
            if (tempAquariumItems[GetCurrentLevel()] == false)
            {
                gotNewCollectable = true;
                print("hit Collectable");
                SoundManager.PlaySimple(collectableHitSnd);
                tempAquariumItems[GetCurrentLevel()] = true;
                LevelSelectFunctions.SetBoolArray("AquariumItems", tempAquariumItems);
                tempShowNewAquariumItem[GetCurrentLevel()] = true;
                LevelSelectFunctions.SetBoolArray("AquariumNew", tempShowNewAquariumItem);
                Destroy(other.gameObject);
            }
        }


    }
    /// <summary>
    /// Runs on every GUI event, so it can run several times per frame and keeps running while
    /// timeScale is 0. It drives the respawn delay and the end screens as well as drawing.
    /// </summary>
    void OnGUI()
    {
        GUI.skin = skin;
        //Draw HUD
        DrawHealth(air / airMax);
        //Drawsurfacebutton
        if (GUI.Button(new Rect(0, 0, Screen.width, Screen.height * .7f), string.Empty))
        {
            // An invisible button covering the top 70% of the screen works as a tap to pause or
            // resume. During WIN or LOSE it only plays the sound.
            SoundManager.PlaySimple(ButtonSound);
            if (gameState == GameStates.ACTIVE)
            {
                gameState = GameStates.PAUSED;
                Time.timeScale = 0;
            }
            else if (gameState == GameStates.PAUSED)
            {
                SoundManager.PlaySimple(ButtonSound);
                gameState = GameStates.ACTIVE;
                Time.timeScale = 1;

            }
        }


        if (gameState == GameStates.LOSE)
        {
            // Zero marks that the delay has not started. The first LOSE call plays the sound and
            // schedules the end 3 seconds ahead by default.
            if (endGameTimer == 0)
            {
                SoundManager.PlaySimple(noAirDieSnd);
                endGameTimer = Time.time + endGameDelay;
            }
            //The waiting time after losing to display win/lose filter
            if (Time.time >= endGameTimer)
            {
                // A spare life respawns the diver at the last checkpoint with 5 air and clears any
                // buoy or anchor timers. Resetting endGameTimer to 0 lets the next loss start a
                // new delay.
                if (Life > 0)
                {
                    bouyTimer = 0;
                    beltTimer = 0;
                    Life -= 1;
                    air = 5;
                    moveDirection = new Vector3(0, 0, 0);
                    transform.position = startPosition;
                    endGameTimer = 0;
                    gameState = GameStates.ACTIVE;
                    BroadcastMessage("OverrideAnimation", 1, SendMessageOptions.DontRequireReceiver);

                }
                else
                {
                    // Without a spare life, the results screen is drawn on every GUI call from now
                    // on.
                    ShowResults("Try Again!");
                }
            }
        }
        else if (gameState == GameStates.WIN)
        {
            if (endGameTimer == 0)
            {
                // A win starts the same delay, but with no sound.
                endGameTimer = Time.time + endGameDelay;
            }
            if (Time.time >= endGameTimer)
            {
                ShowResults("		Amazing Dive!");
            }
        }
        else if (gameState == GameStates.PAUSED)
        {
            // The pause menu draws only while paused; its Continue button sets the state back to
            // ACTIVE.
            ShowPause(string.Empty);
        }





    }
    /// <summary>
    /// Builds the end screen text and buttons. It runs on every GUI call once the end delay has
    /// passed, so its stored-record checks run repeatedly.
    /// </summary>
    void ShowResults(string message)
    {
        //Adjust Placement
        GUI.Box(new Rect(Screen.width / 2 - Screen.width / 2,
            Screen.height / 2 - Screen.height / 2, Screen.width, Screen.height), string.Empty);

        string scoreMessage = message;
        string playMessage = string.Empty;
        string unlockMessage = string.Empty;
        // Writes the new score into this level's high score slot when it beats the score loaded in
        // Start.
        if (Score > Score2)
        {
            int[] tempHighScore = LevelSelectFunctions.GetIntArray("HighScore");
            tempHighScore[GetCurrentLevel()] = Score;
            LevelSelectFunctions.SetIntArray("HighScore", tempHighScore);
            gotHighScore = true;
        }
        // Depth2 was loaded in Start, so the comparison is against the record before this dive.
        if (Depth > Depth2)
        {
            float[] tempMaxDepth = LevelSelectFunctions.GetFloatArray("MaxDepth");
            tempMaxDepth[GetCurrentLevel()] = Depth;
            LevelSelectFunctions.SetFloatArray("MaxDepth", tempMaxDepth);

            gotBestDepth = true;
            print("You got down: " + Depth);
        }
        scoreMessage += "\n	Depth= " + Depth + " Meters";
        if (gotBestDepth)
        {
            scoreMessage += "\nNew Record at this spot!";
        }
        scoreMessage += "\n	Stars= " + Star;



        int[] tempStarCountRequirements = LevelSelectFunctions.GetIntArray("StarCountRequirements");
        int availableRequirementCount = tempStarCountRequirements[GetCurrentLevel()];

        // The requirement is shown only if the gift had not been earned before this dive. Reaching
        // it sets the new-gift flags through NewGiftUnlocked.
        if (!alreadyHasGiftItem)
        {
            if (Star < availableRequirementCount)
            {
                scoreMessage += "\nStars Needed for \nNew Gift = " + availableRequirementCount;
            }
            else
            {
                playMessage += "Star Goal Achieved\nNew Item in Gift Shop!";
                NewGiftUnlocked();

            }
        }





        if (gotNewCollectable)
        {
            unlockMessage += "\nNew Exhibit in Aquarium!";
        }



        //Set Font Size
        if (Screen.width >= 321 && Screen.width < 719) //1024x768 / .48
        {
            // The skin is chosen by screen width. Below 321 the base skin is kept, 321 to 718 uses
            // skin2, 719 to 1179 uses skin3, and 1180 or more uses skin4. For example, a width of
            // 1080 picks skin3.
            GUI.skin = skin2;
        }
        else if (Screen.width >= 719 && Screen.width < 1180)//1080x1920 //2560x1440 //1.66
        {
            GUI.skin = skin3;
        }
        else if (Screen.width >= 1180)//4096×2160 //2.2
        {
            GUI.skin = skin4;
        }
        else
        {
            //Keep Skin 1
            GUI.skin = skin;
        }
        //Display Text		
        GUI.Label(new Rect(0, Screen.height / 5.8f, Screen.width, Screen.height / 4), scoreMessage);

        // The yellow colour applies to the gift and aquarium lines that follow.
        GUI.color = Color.yellow;
        GUI.Label(new Rect(0, Screen.height / 2.4f, Screen.width, Screen.height / 4), playMessage);

        GUI.Label(new Rect(0, Screen.height / 2, Screen.width, Screen.height / 4), unlockMessage);



        GUI.skin = skin;
        //Button Library
        //Next Level
        //Level Coding System
        //Get the current level(using get current level function)
        //Adding 1 to the current to refer to the next levels boolean value in the locked level.

        if (!LevelSelectFunctions.HasKey("LevelUnlock"))
        {
            PlayerPrefManager.Instance.initializePlayerPrefs();
        }
        unlockedList = LevelSelectFunctions.GetBoolArray("LevelUnlock");
        // The next level's slot in the unlock array. For example, in scene 25 this is 6.
        int LevelUnlockCurrentInt = GetCurrentLevel() + 1;

        //If this is the last level, just send users to the credits
        if (Application.loadedLevel < 55)
        {


            // Scenes from 55 on get a credits button instead. Otherwise a locked next level shows
            // a lock icon and no button.
            if (!unlockedList[LevelUnlockCurrentInt])
            {
                GUI.color = Color.white;
                GUI.DrawTexture(new Rect((Screen.width / 4.5f), Screen.height / 1.41f, buttonHeight2, buttonHeight2), lockIcon);
                print("Texture should be drawn");
            }
            else if (unlockedList[LevelUnlockCurrentInt])
            {
                if (GUI.Button(new Rect(0, (Screen.height / 1.4f) - buttonHeight / 2, Screen.width / 2, Screen.height / 10), string.Empty))
                {
                    SoundManager.PlaySimple(ButtonSound);
                    // Adding 20 turns the level index back into a build index, so from scene 25
                    // this loads scene 26.
                    int level = LevelUnlockCurrentInt + 20;//20 menu levels
                    Application.LoadLevel(level);
                }
            }
        }
        else
        {
            //Credits
            if (GUI.Button(new Rect(0, (Screen.height / 1.4f) - buttonHeight / 2, Screen.width / 2, Screen.height / 10), string.Empty))
            {
                SoundManager.PlaySimple(ButtonSound);
                Application.LoadLevel("MenuInfo");
            }


        }
        //Level Select
        if (GUI.Button(new Rect(Screen.width / 2, (Screen.height / 1.4f) - buttonHeight / 2, Screen.width / 2, Screen.height / 10), string.Empty))
        {
            SoundManager.PlaySimple(ButtonSound);
            // Because the branches are tested in order, this groups levels in fives: 0–4 go to
            // LevelSelect0, 5–9 to LevelSelect1, and so on up to 30–34 for LevelSelect6. Level 12,
            // for example, opens LevelSelect2, and level 35 or above opens MenuInfo.
            int currentLevelSelectSection = GetCurrentLevel();//int current level
            //use current level to determine which level section is to be shown in the level
            //select scene
            if (currentLevelSelectSection == 0 || currentLevelSelectSection <= 4) //Getting Started
            {
                Application.LoadLevel("LevelSelect0");
            }
            else if (currentLevelSelectSection == 5 || currentLevelSelectSection <= 9) //Dong Hai
            {
                Application.LoadLevel("LevelSelect1");
            }
            else if (currentLevelSelectSection == 10 || currentLevelSelectSection <= 14) //China Sea
            {
                Application.LoadLevel("LevelSelect2");
            }
            else if (currentLevelSelectSection == 15 || currentLevelSelectSection <= 19) //Philliponoe S..
            {
                Application.LoadLevel("LevelSelect3");
            }
            else if (currentLevelSelectSection == 20 || currentLevelSelectSection <= 24) //Java Sea
            {
                Application.LoadLevel("LevelSelect4");
            }
            else if (currentLevelSelectSection == 25 || currentLevelSelectSection <= 29) //Banda Sea
            {
                Application.LoadLevel("LevelSelect5");
            }
            else if (currentLevelSelectSection == 30 || currentLevelSelectSection <= 34) //Coral Sea
            {
                Application.LoadLevel("LevelSelect6");
            }
            else
            {
                Application.LoadLevel("MenuInfo");//if Treasure Level show credits
            }
        }

        //Retry Logic set Button
        //Retry		
        if (GUI.Button(new Rect(0, (Screen.height / 1.17f) - buttonHeight / 2, Screen.width / 2, Screen.height / 10), string.Empty))
        {
            SoundManager.PlaySimple(ButtonSound);
            // Reloading the scene runs Start again, which clears score, depth and stars and
            // restores timeScale.
            Application.LoadLevel(Application.loadedLevel);
        }
        //Aquarium
        if (GUI.Button(new Rect(Screen.width / 2, (Screen.height / 1.17f) - buttonHeight / 2, Screen.width / 2, Screen.height / 10), string.Empty))
        {
            SoundManager.PlaySimple(ButtonSound);
            // Opens the aquarium scene. timeScale is reset in Start only if that scene also runs
            // this component.
            Application.LoadLevel("MenuCollection");
        }
    }



    /// <summary>
    /// Draws the pause overlay with the same button layout as the results screen. It takes effect
    /// while timeScale is 0.
    /// </summary>
    void ShowPause(string message)
    {
        // Uses the skin's PausePopup style over the whole screen.
        GUI.Box(new Rect(Screen.width / 2 - Screen.width / 2, Screen.height / 2 - Screen.height / 2
            , Screen.width, Screen.height), string.Empty, GUI.skin.FindStyle("PausePopup"));

        //Continue Game
        if (GUI.Button(new Rect(0, (Screen.height / 1.4f) - buttonHeight / 2, Screen.width / 2, Screen.height / 10), string.Empty))
        {
            SoundManager.PlaySimple(ButtonSound);
            // Resumes play directly, the same as the tap area and the P key.
            gameState = GameStates.ACTIVE;
            Time.timeScale = 1;
        }

        //Level Select
        if (GUI.Button(new Rect(Screen.width / 2, (Screen.height / 1.4f) - buttonHeight / 2, Screen.width / 2, Screen.height / 10), string.Empty))
        {
            SoundManager.PlaySimple(ButtonSound);
            //For returning to the current level

            int currentLevelSelectSection = GetCurrentLevel();//int current level
            //use current level to determine which level section is to be shown in the level
            //select scene
            if (currentLevelSelectSection == 0 || currentLevelSelectSection <= 4) //Getting Started
            {
                Application.LoadLevel("LevelSelect0");
            }
            else if (currentLevelSelectSection == 5 || currentLevelSelectSection <= 9) //Dong Hai
            {
                Application.LoadLevel("LevelSelect1");
            }
            else if (currentLevelSelectSection == 10 || currentLevelSelectSection <= 14) //China Sea
            {
                Application.LoadLevel("LevelSelect2");
            }
            else if (currentLevelSelectSection == 15 || currentLevelSelectSection <= 19) //Philliponoe S..
            {
                Application.LoadLevel("LevelSelect3");
            }
            else if (currentLevelSelectSection == 20 || currentLevelSelectSection <= 24) //Java Sea
            {
                Application.LoadLevel("LevelSelect4");
            }
            else if (currentLevelSelectSection == 25 || currentLevelSelectSection <= 29) //Banda Sea
            {
                Application.LoadLevel("LevelSelect5");
            }
            else if (currentLevelSelectSection == 30 || currentLevelSelectSection <= 34) //Coral Sea
            {
                Application.LoadLevel("LevelSelect6");
            }
            else
            {
                Application.LoadLevel("MenuInfo");//if Treasure Level show credits
            }
        }

        //Retry
        if (GUI.Button(new Rect(0, (Screen.height / 1.17f) - buttonHeight / 2, Screen.width / 2, Screen.height / 10), string.Empty))
        {
            SoundManager.PlaySimple(ButtonSound);
            // Reload from pause; the new scene's Start restores timeScale to 1.
            Application.LoadLevel(Application.loadedLevel);
        }
        //Aquarium
        if (GUI.Button(new Rect(Screen.width / 2, (Screen.height / 1.17f) - buttonHeight / 2, Screen.width / 2, Screen.height / 10), string.Empty))
        {
            SoundManager.PlaySimple(ButtonSound);
            // Leaves the level for the aquarium without saving this dive.
            Application.LoadLevel("MenuCollection");
        }
    }
    //This function is used to remember the number of stars, you received at a level
    private void StoreStarCount()
    {
        // Keeps the best star count per level. For example, a stored 2 with 3 stars this dive
        // becomes 3, while 1 star leaves 2.
        int[] tempStarCount = LevelSelectFunctions.GetIntArray("StarCount");
        int currentLevel = GetCurrentLevel();
        if (Star > tempStarCount[currentLevel])
            tempStarCount[currentLevel] = Star;
        LevelSelectFunctions.SetIntArray("StarCount", tempStarCount);
    }

    /// <summary>
    /// Marks this level's gift as new and queues its achievement text, but only the first time.
    /// Both flags are written together.
    /// </summary>
    private void NewGiftUnlocked()
    {
        bool[] showNewGift = LevelSelectFunctions.GetBoolArray("GiftNew");
        bool[] showAchievementText = LevelSelectFunctions.GetBoolArray("GiftText");
        if (showNewGift[GetCurrentLevel()] == false)
        {

            showNewGift[GetCurrentLevel()] = true;
            LevelSelectFunctions.SetBoolArray("GiftNew", showNewGift);

            showAchievementText[GetCurrentLevel()] = true;
            LevelSelectFunctions.SetBoolArray("GiftText", showAchievementText);
        }
        else
        { return; }
    }
    private void StoreMaxDepth2()
    {
        // One deepest value across all levels, so a shallower dive leaves it unchanged.
        float maxdepth = LevelSelectFunctions.GetFloat("MaxDepth2");
        if (Depth > maxdepth)
            maxdepth = Depth;
        LevelSelectFunctions.SetFloat("MaxDepth2", maxdepth);
    }
    //Gets the current level
    public static int GetCurrentLevel()
    {
        // Game levels start at build index 20, so scene 20 is level 0. The scene must have an
        // index of at least 20 for the array lookups to stay in range.
        return Application.loadedLevel - 20;
    }

    /// <summary>
    /// Layers the air HUD from back to front: background frame, fill bar, front frame, and an
    /// optional danger overlay. Percent is air / airMax, 0 to 1.
    /// </summary>
    void DrawHealth(float percent)
    {
        //HUD
        GUI.DrawTexture(new Rect(
            Screen.width / 2 - buttonWidth3 / 2,
            Screen.height / 14 - buttonHeight3 / 2,
            buttonWidth3, buttonHeight3),
            unifiedHudBg, ScaleMode.StretchToFill, true, 10f);

        // The bar starts at the left edge of a buttonWidth-wide span and grows with percent. For
        // example, with Screen.width 1000, buttonWidth is about 714, so half air gives a 357-pixel
        // bar.
        GUI.DrawTexture(new Rect(
            Screen.width / 2 - buttonWidth / 2,
            Screen.height / 14 - buttonHeight3 / 3.1f,
              buttonWidth * percent, buttonHeight3 / 2.7f),
            bar, ScaleMode.ScaleAndCrop, true, 10f);

        // Drawn after the bar, so the frame sits over the bar's edges.
        GUI.DrawTexture(new Rect(
            Screen.width / 2 - buttonWidth3 / 2,
            Screen.height / 14 - buttonHeight3 / 2,
            buttonWidth3, buttonHeight3),
            unifiedHud, ScaleMode.StretchToFill, true, 10f);

        // Shown at 2 air or less, but only in frames where the flicker flag is on; this makes it
        // blink.
        if (air <= 2 && showDangerHUD)
        {
            GUI.DrawTexture(new Rect(
                Screen.width / 2 - buttonWidth3 / 2,
                Screen.height / 14 - buttonHeight3 / 2,
                buttonWidth3, buttonHeight3),
                unifiedHudDanger, ScaleMode.StretchToFill, true, 10f);
        }
    }
}
