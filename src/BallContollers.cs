/*
 * Moves the player's ball and tints the scene. A first click or touch not over UI sends the ball
 * along +x and calls GameManager.StartGame; later clicks swap its velocity between +x and +z, and
 * when a downward ray finds nothing the ball drops, the camera stops and GameOver is called.
 * Touching Diamond-tagged triggers adds scorevalue through the GameManager found in Start.
 * PlayerPrefs flags Extra, Extra1 and Extra3 are active when 0 and are chosen by the whenclick
 * methods. They pick a palette the ball cycles through every five seconds and a score ladder of
 * colours for One-tagged objects, applied in Start and every frame.
 */
using UnityEngine;
using UnityEngine.EventSystems;


public class BallContollers : MonoBehaviour {
    public static BallContollers instance;

    /// <summary>
    /// Prefab cloned at each collected Diamond's position; every clone is destroyed one second
    /// after it appears.
    /// </summary>
    public GameObject particle;
    private GameObject floor;
    /// <summary>
    /// The value used for the ball's velocity on both axes. It has to be positive: switchDirection
    /// only recognises a positive z or x component, so with zero or a negative value no turn ever
    /// happens.
    /// </summary>
    [SerializeField]
    private float speed;
    private Rigidbody rb;
    /// <summary>
    /// Set by the first accepted click or touch and never cleared in this class, so the launch
    /// branch runs once per scene load.
    /// </summary>
    private bool started;
    /// <summary>
    /// Set when the floor ray misses; once true, clicks no longer turn the ball.
    /// </summary>
    private bool gameover;
    public AudioSource ticksource;
   public AudioSource tick;
   public GameObject first;
    /// <summary>
    /// Seconds since the last palette change, shared by all three modes. Starting at 0.1, the first
    /// change comes about 4.9 s into play, then one every 5 s.
    /// </summary>
    public float timer=0.1f;

    /// <summary>
    /// Points handed to GameManager.AddScore for each Diamond collected.
    /// </summary>
    public int scorevalue;

    /// <summary>
    /// Assigned in Start from the GameController-tagged object; OnTriggerEnter calls AddScore
    /// through it, so it must be set before any Diamond is touched.
    /// </summary>
    private GameManager gameManager;

   
   


   /// <summary>
   /// Palettes: colors belongs to "Extra", colors1 to "Extra1" and colors3 to "Extra3".
   /// Random.Range picks from the whole array, so every slot must be filled.
   /// </summary>
   private   Color[] colors = new Color[4];

  
    /// <summary>
    /// Filled in Start and again every frame in Update while Extra1 is 0; Random.Range(0, 2) yields
    /// index 0 or 1.
    /// </summary>
    private   Color[] colors1 =new Color[2];
  
    /// <summary>
    /// Twelve slots, all written in the Extra3 blocks of Start and Update, giving indices 0 to 11.
    /// </summary>
    private Color[] colors3=new Color[12];




    /// <summary>
    /// Caches the Rigidbody before Start, since launching, turning and falling all write
    /// rb.velocity directly.
    /// </summary>
    void Awake() {
        rb = GetComponent<Rigidbody>();

    }
    // Use this for initialization
    void Start() {

        // A flag counts only if the key exists and holds 0; with no key saved, no palette is
        // filled and no tiles are tinted. Blocks run in the order Extra1, Extra, Extra3, so if
        // more than one were 0 the later tint would win. The whenclick methods leave just one at
        // 0.
        if (PlayerPrefs.HasKey("Extra1") && PlayerPrefs.GetInt("Extra1") == 0)
        {
           
            // In the Extra1 mode the object held in first is hidden.
            first.gameObject.SetActive(false);
          
            colors1 [0] = new Color (1f, 165f / 255f, 0f, 1f);
            colors1[1] = new Color32(52, 23, 161, 1);
            // Repaints every object tagged One once the score is above 20; FindGameObjectsWithTag
            // returns only active objects.
            if (ScoreManagaer.instance.Score > 20)
            {
                GameObject[] tiles = GameObject.FindGameObjectsWithTag("One");
            

                foreach (GameObject go in tiles)
                {
                    // Reading .material gives each renderer its own material instance, so the tint
                    // does not alter the shared material asset.
                    go.GetComponent<Renderer>().material.color = new Color32(3, 24,18, 1);
                }
            }
        }
        
        if (PlayerPrefs.HasKey("Extra") && PlayerPrefs.GetInt("Extra") == 0)
        {
           
            colors [0] = Color.cyan;
            colors[1] = Color.red;

            colors[2] = Color.green;
            colors[3] = Color.yellow;



            // The two thresholds are separate ifs, not else-if, so both can fire and the later one
            // overwrites. At score 35 the tiles are set to (161,23,63) and then to (23,161,121).
            if (ScoreManagaer.instance.Score > 10)
            {
                GameObject[] tiles = GameObject.FindGameObjectsWithTag("One");

                foreach (GameObject go in tiles)
                {
                    go.GetComponent<Renderer>().material.color = new Color32(161, 23, 63, 1);
                }
            }
          
            if (ScoreManagaer.instance.Score > 30)
            {
                GameObject[] tiles = GameObject.FindGameObjectsWithTag("One");

                foreach (GameObject go in tiles)
                {
                    go.GetComponent<Renderer>().material.color = new Color32(23, 161, 121, 1);
                }
            }

          
        }
        if (PlayerPrefs.HasKey("Extra3") && PlayerPrefs.GetInt("Extra3") == 0)
        {
            // All twelve slots are assigned here so the random pick in Update can land on any
            // index.
            colors3[0] = Color.red;
            colors3[1] = Color.green;
            colors3[2] = new Color(1f, 165f / 255f, 0);
            colors3[3] = Color.yellow;
            colors3[4] = Color.magenta;
            colors3[5] = new Color32(27, 66, 33, 1);
            colors3[6] = new Color32(59, 114, 107, 1);
            colors3[7] = new Color32(216, 219, 214, 1);
            colors3[8] = new Color(1f, 165f / 255f, 0f);
            colors3[9] = new Color(19f / 255f, 71f / 255f, 60f / 255f, 1f);
            colors3[10] = new Color32(3, 16, 33, 1);
            colors3[11] = new Color32(10, 31, 112, 1);


          
            // Twenty separate checks from 100 to 2000 in steps of 100. Each true one repaints
            // every tile, so the highest threshold passed decides the colour. For score 250 the
            // >100 and >200 blocks run and the tiles end on (23,161,121); a score of exactly 300
            // ends there too, since each test is strictly greater. A new level must go in
            // ascending order, or a lower one placed later would override it.
            if (ScoreManagaer.instance.Score > 100)
            {
                GameObject[] tiles = GameObject.FindGameObjectsWithTag("One");

                foreach (GameObject go in tiles)
                {
                    go.GetComponent<Renderer>().material.color = new Color32(161, 23, 63, 1);
                }
            }

            if (ScoreManagaer.instance.Score > 200)
            {
                GameObject[] tiles = GameObject.FindGameObjectsWithTag("One");

                foreach (GameObject go in tiles)
                {
                    go.GetComponent<Renderer>().material.color = new Color32(23, 161, 121, 1);
                }
            }
            if (ScoreManagaer.instance.Score > 300)
            {
                GameObject[] tiles = GameObject.FindGameObjectsWithTag("One");

                foreach (GameObject go in tiles)
                {
                    go.GetComponent<Renderer>().material.color =Color.red;
                }
            }
            if (ScoreManagaer.instance.Score > 400)
            {
                GameObject[] tiles = GameObject.FindGameObjectsWithTag("One");

                foreach (GameObject go in tiles)
                {
                    go.GetComponent<Renderer>().material.color = new Color32(30, 13, 94, 1);
                }
            }
            if (ScoreManagaer.instance.Score > 500)
            {
                GameObject[] tiles = GameObject.FindGameObjectsWithTag("One");

                foreach (GameObject go in tiles)
                {
                    go.GetComponent<Renderer>().material.color =Color.cyan;
                }
            }
            if (ScoreManagaer.instance.Score > 600)
            {
                GameObject[] tiles = GameObject.FindGameObjectsWithTag("One");

                foreach (GameObject go in tiles)
                {
                    go.GetComponent<Renderer>().material.color = new Color32(14, 6, 42, 1);
                }
            }
            if (ScoreManagaer.instance.Score > 700)
            {
                GameObject[] tiles = GameObject.FindGameObjectsWithTag("One");

                foreach (GameObject go in tiles)
                {
                    go.GetComponent<Renderer>().material.color = new Color32(126, 8, 0, 1);
                }
            }
            if (ScoreManagaer.instance.Score > 800)
            {
                GameObject[] tiles = GameObject.FindGameObjectsWithTag("One");

                foreach (GameObject go in tiles)
                {
                    go.GetComponent<Renderer>().material.color = new Color32(0, 46, 49, 1);
                }
            }
            if (ScoreManagaer.instance.Score > 900)
            {
                GameObject[] tiles = GameObject.FindGameObjectsWithTag("One");

                foreach (GameObject go in tiles)
                {
                    go.GetComponent<Renderer>().material.color = new Color32(0, 190, 203, 1);
                }
            }
            if (ScoreManagaer.instance.Score > 1000)
            {
                GameObject[] tiles = GameObject.FindGameObjectsWithTag("One");

                foreach (GameObject go in tiles)
                {
                    go.GetComponent<Renderer>().material.color = new Color32(242, 254, 255, 1);
                }
            }


            if (ScoreManagaer.instance.Score > 1100)
            {
                GameObject[] tiles = GameObject.FindGameObjectsWithTag("One");

                foreach (GameObject go in tiles)
                {
                    go.GetComponent<Renderer>().material.color = new Color32(0, 60, 65, 1);
                }
            }

            if (ScoreManagaer.instance.Score > 1200)
            {
                GameObject[] tiles = GameObject.FindGameObjectsWithTag("One");

                foreach (GameObject go in tiles)
                {
                    go.GetComponent<Renderer>().material.color = new Color32(13, 30, 53, 1);
                }
            }
            if (ScoreManagaer.instance.Score > 1300)
            {
                GameObject[] tiles = GameObject.FindGameObjectsWithTag("One");

                foreach (GameObject go in tiles)
                {
                    go.GetComponent<Renderer>().material.color = new Color32(0, 65, 5, 1);
                }
            }
            if (ScoreManagaer.instance.Score > 1400)
            {
                GameObject[] tiles = GameObject.FindGameObjectsWithTag("One");

                foreach (GameObject go in tiles)
                {
                    go.GetComponent<Renderer>().material.color = new Color32(3, 24, 18, 1);
                }
            }
            if (ScoreManagaer.instance.Score > 1500)
            {
                GameObject[] tiles = GameObject.FindGameObjectsWithTag("One");

                foreach (GameObject go in tiles)
                {
                    go.GetComponent<Renderer>().material.color = new Color32(161, 23, 63, 1);
                }
            }
            if (ScoreManagaer.instance.Score > 1600)
            {
                GameObject[] tiles = GameObject.FindGameObjectsWithTag("One");

                foreach (GameObject go in tiles)
                {
                    go.GetComponent<Renderer>().material.color = new Color32(65, 0, 60, 1);
                }
            }
            if (ScoreManagaer.instance.Score > 1700)
            {
                GameObject[] tiles = GameObject.FindGameObjectsWithTag("One");

                foreach (GameObject go in tiles)
                {
                    go.GetComponent<Renderer>().material.color = new Color32(161, 23, 63, 1);
                }
            }
            if (ScoreManagaer.instance.Score > 1800)
            {
                GameObject[] tiles = GameObject.FindGameObjectsWithTag("One");

                foreach (GameObject go in tiles)
                {
                    go.GetComponent<Renderer>().material.color = new Color32(5, 0, 65, 1);
                }
            }
            if (ScoreManagaer.instance.Score > 1900)
            {
                GameObject[] tiles = GameObject.FindGameObjectsWithTag("One");

                foreach (GameObject go in tiles)
                {
                    go.GetComponent<Renderer>().material.color = new Color32(142, 0, 131, 1);
                }
            }
            if (ScoreManagaer.instance.Score > 2000)
            {
                GameObject[] tiles = GameObject.FindGameObjectsWithTag("One");

                foreach (GameObject go in tiles)
                {
                    go.GetComponent<Renderer>().material.color = Color.magenta;
                }
            }
        }



        // OnTriggerEnter relies on gameManager, which is only set when an object with this tag
        // exists and carries a GameManager.
        GameObject canvas = GameObject.FindWithTag("GameController");

        // Both audio fields end up referring to the first AudioSource on this object, replacing
        // whatever the Inspector held.
        ticksource = GetComponent<AudioSource>();

            tick = GetComponent<AudioSource>();

        if (canvas != null) {
			gameManager = canvas.GetComponent<GameManager>();

			// Runs only when the tagged object exists but has no GameManager. It calls
			// buttonpressed4 on the Change5 and Change4 instances, then paints the ball with the
			// colour stored under BallColor.
			if (gameManager == null) {
				Debug.Log("can not find'GameManager' script");
                Change5.instance.buttonpressed4();
                Change4.instance.buttonpressed4();
                Color color = PlayerPrefsX.GetColor("BallColor");
                GetComponent<Renderer>().material.color = color;
                // Change4 saves the ball's colour under "BallColor", so that is the key read here.
                Color color1 = PlayerPrefsX.GetColor("BallColor");
                GetComponent<Renderer>().material.color = color1;
            }

        }


        // Both flags start false on each scene load, so a new run waits for a fresh click.
        started = false;
        gameover = false;

       

    }

    // Update is called once per frame
    void Update() {



        // Each mode adds the frame time to the shared timer and, once it reaches 5 s, paints the
        // ball with a random palette entry and resets to 0. Any overshoot is dropped: at 5.02 s
        // the extra 0.02 s is lost. Because timer is shared, two active modes would each add
        // deltaTime in the same frame.
        if (PlayerPrefs.HasKey("Extra3") && PlayerPrefs.GetInt("Extra3") == 0)
        {

            timer += Time.deltaTime;
            if (timer >= 5.0f)
            {
                GetComponent<Renderer>().material.color = colors3[Random.Range(0, colors3.Length)];
                timer = 0f;

            }
        }



        // The same five-second cycle for Extra's four colours, indices 0 to 3.
        if (PlayerPrefs.HasKey("Extra") && PlayerPrefs.GetInt("Extra") == 0) {

            timer += Time.deltaTime;
            if (timer >= 5.0f)
            {
                GetComponent<Renderer>().material.color = colors[Random.Range(0, colors.Length)];
                timer = 0f;

            }
        }

        // The same cycle for Extra1; with two entries, each pick has a one-in-two chance of
        // matching either colour, so the ball can keep its colour.
        if (PlayerPrefs.HasKey("Extra1") && PlayerPrefs.GetInt("Extra1") == 0)
        {

            timer += Time.deltaTime;
            if (timer >= 5.0f)
            {
                GetComponent<Renderer>().material.color = colors1[Random.Range(0, colors1.Length)];
                timer = 0f;

            }
        }



        // Repeats the palette fill and tinting every frame. A mode chosen through the whenclick
        // methods, or a rising score, therefore shows without reloading the scene. Here the Extra1
        // tint fires above 100 rather than Start's 20.
        if (PlayerPrefs.HasKey("Extra1") && PlayerPrefs.GetInt("Extra1") == 0)
        {
            colors1[0] = new Color(1f, 165f / 255f, 0f, 1f);
            colors1[1] = new Color32(52, 23, 161, 1);
            if (ScoreManagaer.instance.Score > 100)
            {
                GameObject[] tiles = GameObject.FindGameObjectsWithTag("One");

                foreach (GameObject go in tiles)
                {
                    go.GetComponent<Renderer>().material.color = new Color32(3, 24, 18, 1);
                }
            }
        }

        if (PlayerPrefs.HasKey("Extra") && PlayerPrefs.GetInt("Extra") == 0)
        {

            colors[0] = Color.cyan;
            colors[1] = Color.red;

            colors[2] = Color.green;
            colors[3] = Color.yellow;
           


            // Update tints Extra above 400 and 800, while Start uses 10 and 30. Between 30 and 400
            // the tint applied in Start stays until these fire.
            if (ScoreManagaer.instance.Score > 400)
            {
                GameObject[] tiles = GameObject.FindGameObjectsWithTag("One");

                foreach (GameObject go in tiles)
                {
                    go.GetComponent<Renderer>().material.color = new Color32(161, 23, 63, 1);
                }
            }
            if (ScoreManagaer.instance.Score > 800)
            {
                GameObject[] tiles = GameObject.FindGameObjectsWithTag("One");

                foreach (GameObject go in tiles)
                {
                    go.GetComponent<Renderer>().material.color = new Color32(23, 161, 121, 1);
                }
            }
        }




        if (PlayerPrefs.HasKey("Extra3") && PlayerPrefs.GetInt("Extra3") == 0)
        { colors3[0] = Color.red;
            colors3[1] = Color.green;
            colors3[2] = new Color(1f, 165f / 255f, 0);
            colors3[3] = Color.yellow;
            colors3[4] = Color.magenta;
            colors3[5] = new Color32(27, 66, 33, 1);
            colors3[6] = new Color32(59, 114, 107, 1);
            colors3[7] = new Color32(216, 219, 214, 1);
            colors3[8] = new Color(1f, 165f / 255f, 0f);
            colors3[9] = new Color(19f / 255f, 71f / 255f, 60f / 255f, 1f);
            colors3[10] = new Color32(3, 16, 33, 1);
            colors3[11] = new Color32(10, 31, 112, 1);

            // The same ladder as in Start, applied every frame, so One-tagged objects created
            // after Start are recoloured on the next frame as well.
            if (ScoreManagaer.instance.Score > 100)
            {
                GameObject[] tiles = GameObject.FindGameObjectsWithTag("One");

                foreach (GameObject go in tiles)
                {
                    go.GetComponent<Renderer>().material.color =new  Color32(161, 23, 63, 1);
                }
            }

            if (ScoreManagaer.instance.Score > 200)
            {
                GameObject[] tiles = GameObject.FindGameObjectsWithTag("One");

                foreach (GameObject go in tiles)
                {
                    go.GetComponent<Renderer>().material.color = new Color32(23, 161, 121, 1);
                }
            }
            if (ScoreManagaer.instance.Score > 300)
            {
                GameObject[] tiles = GameObject.FindGameObjectsWithTag("One");

                foreach (GameObject go in tiles)
                {
                    go.GetComponent<Renderer>().material.color = Color.red;
                }
            }
            if (ScoreManagaer.instance.Score > 400)
            {
                GameObject[] tiles = GameObject.FindGameObjectsWithTag("One");

                foreach (GameObject go in tiles)
                {
                    go.GetComponent<Renderer>().material.color = new Color32(30, 13, 94, 1);
                }
            }
            if (ScoreManagaer.instance.Score > 500)
            {
                GameObject[] tiles = GameObject.FindGameObjectsWithTag("One");

                foreach (GameObject go in tiles)
                {
                    go.GetComponent<Renderer>().material.color = Color.cyan;
                }
            }
            if (ScoreManagaer.instance.Score > 600)
            {
                GameObject[] tiles = GameObject.FindGameObjectsWithTag("One");

                foreach (GameObject go in tiles)
                {
                    go.GetComponent<Renderer>().material.color = new Color32(14, 6, 42, 1);
                }
            }
            if (ScoreManagaer.instance.Score > 700)
            {
                GameObject[] tiles = GameObject.FindGameObjectsWithTag("One");

                foreach (GameObject go in tiles)
                {
                    go.GetComponent<Renderer>().material.color = new Color32(126, 8, 0, 1);
                }
            }
            if (ScoreManagaer.instance.Score > 800)
            {
                GameObject[] tiles = GameObject.FindGameObjectsWithTag("One");

                foreach (GameObject go in tiles)
                {
                    go.GetComponent<Renderer>().material.color = new Color32(0, 46, 49, 1);
                }
            }
            if (ScoreManagaer.instance.Score > 900)
            {
                GameObject[] tiles = GameObject.FindGameObjectsWithTag("One");

                foreach (GameObject go in tiles)
                {
                    go.GetComponent<Renderer>().material.color = new Color32(0, 190, 203, 1);
                }
            }
            if (ScoreManagaer.instance.Score > 1000)
            {
                GameObject[] tiles = GameObject.FindGameObjectsWithTag("One");

                foreach (GameObject go in tiles)
                {
                    go.GetComponent<Renderer>().material.color = new Color32(242, 254, 255, 1);
                }
            }


            if (ScoreManagaer.instance.Score > 1100)
            {
                GameObject[] tiles = GameObject.FindGameObjectsWithTag("One");

                foreach (GameObject go in tiles)
                {
                    go.GetComponent<Renderer>().material.color = new Color32(0, 60, 65, 1);
                }
            }

            if (ScoreManagaer.instance.Score > 1200)
            {
                GameObject[] tiles = GameObject.FindGameObjectsWithTag("One");

                foreach (GameObject go in tiles)
                {
                    go.GetComponent<Renderer>().material.color = new Color32(13, 30, 53, 1);
                }
            }
            if (ScoreManagaer.instance.Score > 1300)
            {
                GameObject[] tiles = GameObject.FindGameObjectsWithTag("One");

                foreach (GameObject go in tiles)
                {
                    go.GetComponent<Renderer>().material.color = new Color32(0, 65, 5, 1);
                }
            }
            if (ScoreManagaer.instance.Score > 1400)
            {
                GameObject[] tiles = GameObject.FindGameObjectsWithTag("One");

                foreach (GameObject go in tiles)
                {
                    go.GetComponent<Renderer>().material.color = new Color32(3, 24, 18, 1);
                }
            }
            if (ScoreManagaer.instance.Score > 1500)
            {
                GameObject[] tiles = GameObject.FindGameObjectsWithTag("One");

                foreach (GameObject go in tiles)
                {
                    go.GetComponent<Renderer>().material.color = new Color32(161, 23, 63, 1);
                }
            }
            if (ScoreManagaer.instance.Score > 1600)
            {
                GameObject[] tiles = GameObject.FindGameObjectsWithTag("One");

                foreach (GameObject go in tiles)
                {
                    go.GetComponent<Renderer>().material.color = new Color32(65, 0, 60, 1);
                }
            }
            if (ScoreManagaer.instance.Score > 1700)
            {
                GameObject[] tiles = GameObject.FindGameObjectsWithTag("One");

                foreach (GameObject go in tiles)
                {
                    go.GetComponent<Renderer>().material.color = new Color32(161, 23, 63, 1);
                }
            }
            if (ScoreManagaer.instance.Score > 1800)
            {
                GameObject[] tiles = GameObject.FindGameObjectsWithTag("One");

                foreach (GameObject go in tiles)
                {
                    go.GetComponent<Renderer>().material.color = new Color32(5, 0, 65, 1);
                }
            }
            if (ScoreManagaer.instance.Score > 1900)
            {
                GameObject[] tiles = GameObject.FindGameObjectsWithTag("One");

                foreach (GameObject go in tiles)
                {
                    go.GetComponent<Renderer>().material.color = new Color32(142, 0, 131, 1);
                }
            }
            if (ScoreManagaer.instance.Score > 2000)
            {
                GameObject[] tiles = GameObject.FindGameObjectsWithTag("One");

                foreach (GameObject go in tiles)
                {
                    go.GetComponent<Renderer>().material.color = Color.magenta;
                }
            }
        }







        // A click turns the ball only in a run that had started before this frame.
        bool startedBefore = started;

        #region ControlMethod
        // Android reads only the first touch in its Began phase and checks that finger's id
        // against the UI; other platforms use the left mouse button. Either branch launches the
        // ball along +x at speed with y velocity zeroed. StartGame is reached once because started
        // is never reset here.
        if (Application.platform == RuntimePlatform.Android) {
			if (!started && Input.touchCount > 0) {
                if (Input.GetTouch(0).phase == TouchPhase.Began)
                {
                    int id = Input.GetTouch(0).fingerId;
                    if (!EventSystem.current.IsPointerOverGameObject(id))
                    {
                        rb.velocity = new Vector3(speed, 0, 0);
                        started = true;
                        GameManager.instance.StartGame();     // Execute only once
                    }
                }
            }
        }
        else {
			if (!started && Input.GetMouseButtonDown (0) && !EventSystem.current.IsPointerOverGameObject()) {
				rb.velocity = new Vector3 (speed, 0, 0);
				started = true;
                GameManager.instance.StartGame();     // Execute only once
            }
        }
        #endregion


        #region CheckGameOver
        // The red line is drawn in the Scene view only; the check itself is the raycast below.
        Debug.DrawRay(transform.position, Vector3.down, Color.red);
        // Casts one unit straight down from the ball's position; any collider within that range
        // counts as floor, so the ball has to stay within one unit of a collider below it.
        bool isfloor = Physics.Raycast(transform.position,Vector3.down,1);
       
         // Nothing here checks gameover first, so each frame the ray misses repeats all four
         // steps: flag, velocity, camera flag and GameOver call.
         if (!isfloor)
        {
            gameover = true;

            // Replaces the whole velocity, so the ball drops straight down at 25 units per second
            // with no sideways motion, and switchDirection then finds neither z nor x positive.
            rb.velocity = new Vector3(0f, -25f, 0f);
            // The main camera must carry CameraFollow; setting its flag freezes the camera where
            // it is.
            Camera.main.GetComponent<CameraFollow>().gameover = true;
            GameManager.instance.GameOver();

        }

          #endregion
      

        

        // The click that starts the run leaves it on +x, and a click over a UI element does not turn.
        if (startedBefore && Input.GetMouseButtonDown (0) && !gameover && !EventSystem.current.IsPointerOverGameObject()) {
			switchDirection ();
		}

    }

   /// <summary>
   /// Toggles the axis of travel. Moving along +z it returns to +x, and moving along +x it goes to
   /// +z, each at speed with y zeroed, then the ball sound plays. A velocity of (speed,0,0) becomes
   /// (0,0,speed). Z is tested first; when neither component is positive, as after game over,
   /// nothing changes and no sound plays.
   /// </summary>
   void switchDirection() {
        if (rb.velocity.z > 0) {
            rb.velocity = new Vector3(speed, 0, 0);
            SoundManagerScript.playSound("ball");

        }
        else if (rb.velocity.x > 0) {
            rb.velocity = new Vector3(0, 0, speed);
            SoundManagerScript.playSound("ball");

        }

    }

   

    /// <summary>
    /// Only colliders tagged Diamond are handled. The particle clone is placed at the diamond's
    /// position, the diamond is destroyed, and Destroy(pts, 1f) removes the effect after one
    /// second.
    /// </summary>
    void OnTriggerEnter(Collider col) {
        if (col.gameObject.tag == "Diamond") {
            GameObject pts = Instantiate(particle, col.gameObject.transform.position, Quaternion.identity);
            Destroy(col.gameObject);
            Destroy(pts, 1f);
            // scorevalue is added once per Diamond touched.
            gameManager.AddScore(scorevalue);
            SoundManagerScript.playSound("coin");

        }


    }

    /// <summary>
    /// Selects the Extra1 mode: Extra1 becomes 0 and the other two become 1, so only that mode's
    /// palette and tints apply in the following Update and Start. Save writes the three flags
    /// together, and HiddenButton is set after that call.
    /// </summary>
    public void whenclickExtra1()
    {
       

        PlayerPrefs.SetInt("Extra3", 1);
        PlayerPrefs.SetInt("Extra1", 0);
        PlayerPrefs.SetInt("Extra", 1);
        PlayerPrefs.Save();
        PlayerPrefs.SetInt("HiddenButton", 7);
    }

    /// <summary>
    /// The same pattern for Extra, which ends up the only flag at 0.
    /// </summary>
    public void whenclickExtra()
    {
        PlayerPrefs.SetInt("Extra3", 1);

        PlayerPrefs.SetInt("Extra", 0);
        PlayerPrefs.SetInt("Extra1", 1);
        PlayerPrefs.Save();
        PlayerPrefs.SetInt("HiddenButton", 7);

    }
    /// <summary>
    /// The same pattern for Extra3, which ends up the only flag at 0.
    /// </summary>
    public void whenclickExtra3()
    {
        PlayerPrefs.SetInt("Extra3", 0);

        PlayerPrefs.SetInt("Extra", 1);
        PlayerPrefs.SetInt("Extra1", 1);
        PlayerPrefs.Save();
        PlayerPrefs.SetInt("HiddenButton", 7);
    }
}
