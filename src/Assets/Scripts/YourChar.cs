/*
 * Controls the player's runner. Each physics step it moves forward at moveSpeed and snaps sideways
 * position into one of three lanes. Each frame it reads arrow keys and touch swipes for jumps and
 * lane changes, and runs the coin boost timer. Triggers and collisions decide the race: AddToken
 * starts a boost, spike ends the race as a loss through CompeterRun, and FinishLine and the
 * EndOfLevel tags call Win, then call the matching GameLevels completion method four seconds
 * later. CompeterRun calls SidePush and LoseAnim here, and timed resets use Invoke with method
 * names as strings.
 */
using UnityEngine;
using UnityEngine.UI;

public class YourChar : MonoBehaviour
{
    public GameLevels manager;
    public Swipe Acc;
    public GameObject competer, competer1;
    public CompeterRun CompeterScript1;
    public CompeterRunGirl CompeterScript2;
    public CameraFollow CameraFollowScript;
    public FinishLine Fline;
    
    Vector3 moveDirection;

    bool maxSpeed;
    public YourChar Smoo;
    public GameObject Marathon;

    float distance;
    /// <summary>
    /// Set once a swipe passes 100 pixels, so a single touch acts only once. It is cleared when the
    /// touch ends.
    /// </summary>
    bool hasSwiped;
    Animator myAnimator;
    Collider myCollider;
    private Rigidbody myRigidbody;
    public float moveSpeed;
    public float CoinSpeed;
    public float moveSpeedResseter;
    /// <summary>
    /// Boost countdown. A token sets it to 5, and the boost lasts until it falls to 1, about 4 s.
    /// </summary>
    public float startTime= 5f;
    private AudioSource coinSound;
    private AudioSource victorySound;
    private AudioSource jumpSound;
    private AudioSource SwipeSound;
    private AudioSource BoxSound;
    private AudioSource CoinbarSound;
    public float value;
    /// <summary>
    /// The touch where the current gesture began, replaced at each Began phase.
    /// </summary>
    Touch initialTouch = new Touch();

    void Start()
    {

        Smoo = GetComponent<YourChar>();
        CompeterScript1 = CompeterScript1.GetComponent<CompeterRun>();
        CompeterScript2 = CompeterScript2.GetComponent<CompeterRunGirl>();
        // The sound objects are found by exact name, so each must exist in the scene when Start
        // runs.
        coinSound = GameObject.Find("CoinSound").GetComponent<AudioSource>();
        victorySound = GameObject.Find("VictorySound").GetComponent<AudioSource>();
        jumpSound = GameObject.Find("JumpSound").GetComponent<AudioSource>();
        SwipeSound = GameObject.Find("SwipeSound").GetComponent<AudioSource>();
        BoxSound = GameObject.Find("BoxSound").GetComponent<AudioSource>();
        CoinbarSound = GameObject.Find("CoinBarSound").GetComponent<AudioSource>();
        myRigidbody = GetComponent<Rigidbody>();
        manager = manager.GetComponent<GameLevels>();
        myAnimator = GetComponent<Animator>();
        myCollider = GetComponent<Collider>();
        Acc = GetComponent<Swipe>();
        CameraFollowScript = CameraFollowScript.GetComponent<CameraFollow>();
        Fline = Fline.GetComponent<FinishLine>();

    }

    void FixedUpdate()
    {
        transform.position += transform.forward * Time.deltaTime * moveSpeed;

        // Lanes sit at x 0.4, 11.4 and 22.4, 11 apart like the arrow-key steps. Going past either
        // edge pushes the runner back into the outer lane and plays the fall animation for 2 s.
        if (this.transform.position.x > 23f)
        {

            transform.position = new Vector3(22.4f, this.transform.position.y, this.transform.position.z);
            myAnimator.SetBool("Fall", true);
            Invoke("RunAnim", 2f);
            
            
        }

           if (transform.position.x < 0f)
        {

            
            transform.position = new Vector3(0.4f, this.transform.position.y, this.transform.position.z);
             myAnimator.SetBool("Fall", true);
            Invoke("RunAnim", 2f);
            }

        
                
        // Any x strictly between 12 and 20, or between 1 and 11, snaps to the middle lane.
        // Example: from 22.4, a right step gives 33.4, which is above 23, so x returns to 22.4.
        // From 11.4, a left step gives 0.4, which is below 1, so it stays.
        if (transform.position.x > 12f)
        {
             if(this.transform.position.x < 20f)
            {
                this.transform.position = new Vector3(11.4f, this.transform.position.y, this.transform.position.z);
            }
            
        }

        if (transform.position.x > 1f)
        {
             if(this.transform.position.x < 11f)
            {
                this.transform.position = new Vector3(11.4f, this.transform.position.y, this.transform.position.z);
            }
            
        }
        // Forward progress along z, refreshed every physics step.
        value = this.transform.position.z;



    }
    void Update()
    {
        // A jump is a teleport: y becomes 8 with gravity off. stopJumping turns gravity back on
        // 0.3 s later, and RunAnim clears the flags 1 s after that.
        if (Input.GetKeyDown(KeyCode.UpArrow))

        {
            jumpSound.Play();
            myAnimator.SetBool("isSwipe", true);
            myRigidbody.useGravity = false;
            var pos = this.transform.position;
            pos.y = 8f;
            this.transform.position = pos;
            myCollider.transform.position = pos;
            Invoke("stopJumping", 0.3f);
        }

         if (Input.GetKeyDown(KeyCode.LeftArrow))
        {
            // Moves one lane (11 units). A step past the edge is pushed back by FixedUpdate.
            transform.position = new Vector3(transform.position.x - 11, transform.position.y, transform.position.z);
            SwipeSound.Play();
        }

         if (Input.GetKeyDown(KeyCode.RightArrow))
        {
            transform.position = new Vector3(transform.position.x + 11, transform.position.y, transform.position.z);
            SwipeSound.Play();
        }

        foreach (Touch touch in Input.touches)
        {
            if (touch.phase == TouchPhase.Began)
            {
                initialTouch = touch;
            }
            else if (touch.phase == TouchPhase.Moved && !hasSwiped)
            {
                // Deltas are start minus current, so a negative deltaY means the finger moved up.
                // Example: start (200, 300), now (210, 450) gives deltaX -10, deltaY -150 and
                // distance about 150.3; the swipe is mostly vertical and upward, so the runner
                // jumps.
                float deltaX = initialTouch.position.x - touch.position.x;
                float deltaY = initialTouch.position.y - touch.position.y;
                distance = Mathf.Sqrt((deltaX * deltaX) + (deltaY * deltaY));
                bool swipedSideways = Mathf.Abs(deltaX) > Mathf.Abs(deltaY);

                if (distance > 100f)
                {
                  

                    if (swipedSideways == false && deltaY < 0)
                    {
                        jumpSound.Play();
                        myAnimator.SetBool("isSwipe", true);
                        myRigidbody.useGravity = false;
                        var pos = this.transform.position;
                        pos.y = 8f;
                        this.transform.position = pos;
                        myCollider.transform.position = pos;
                        Invoke("stopJumping", 0.3f);
                    }
                    // Any swipe over 100 pixels uses up this touch, including sideways ones that
                    // do nothing here.
                    hasSwiped = true;
                }
            }
            else if (touch.phase == TouchPhase.Ended)
            {
                initialTouch = new Touch();
                hasSwiped = false;
            }

        }

        // Counts in frame time. SidePush and Box collisions set startTime to 0, so an active boost
        // ends on the next frame; with no boost active, the zero stays until the next token sets
        // 5.
        if (maxSpeed == true)
        {
            startTime -= Time.deltaTime;
            if (startTime <= 1f)
            {
                startTime = 0f;

                moveSpeed = moveSpeedResseter;
                ResetToken();
            }
            else
            {
                moveSpeed = CoinSpeed;

            }
        }

        // Any height at or above 9 drops straight to the ground; the jump height of 8 stays below
        // this.
        if (this.transform.position.y >= 9)
        {


            var pos = this.transform.position;
            pos.y = 0f;

            this.transform.position = pos;

        }
    }

    void stopJumping()
    {
        // RunAnim therefore runs 1.3 s after the jump started.
        Invoke("RunAnim", 1f);
        myRigidbody.useGravity = true;


    }
    void RunAnim()
    {

        myAnimator.SetBool("isSwipe", false);
        myAnimator.SetBool("Fall", false);
    }

    /// <summary>
    /// Called by CompeterRun when it touches this runner. It vibrates the device, ends any boost,
    /// swaps the coin-bar sound for the box sound, and plays the fall animation for 2 s.
    /// </summary>
    public void SidePush()
    {
        Handheld.Vibrate();
        startTime = 0f;
        CoinbarSound.Stop();
        BoxSound.Play();
        myAnimator.SetBool("Fall", true);
        Invoke("RunAnim", 2f);

    }

    public void AdRun()
    {
        Marathon.SetActive(true);
        // From ground level the new y is about 10, which the y-9 check in the next Update drops to
        // 0, so the net move is 10 units forward along z.
        this.transform.position= new Vector3(this.transform.position.x, transform.position.y + 10f, transform.position.z + 10f);
        moveSpeed = moveSpeedResseter;
        Fline.Move();
    }

    void OnTriggerEnter(Collider other)
    {   if(other.transform.tag == "AddToken")
        {
           coinSound.Play(); 
            CoinbarSound.Play();
            // The token is destroyed rather than deactivated, so it cannot be handed out again.
            Destroy(other.gameObject);
            startTime = 5f;
            maxSpeed = true;
            myAnimator.SetBool("CoinCollect", true);
            Invoke("StopCoinAnim", 2f);
        }
        if (other.transform.tag == "spike")
        {
            // Snaps the runner to the middle lane and ends the race as a loss through
            // CompeterRun.CompeterWin.
            transform.position = new Vector3(11, transform.position.y, transform.position.z);
            CompeterScript1.CompeterWin();
        }

        if (other.transform.tag == "FinishLine")
        { 
            Win();
           
            Invoke("Stage", 4f);
        }

        // Each EndOfLevel tag maps to its own GameLevels completion method through the helper name
        // passed to Invoke.
        if (other.transform.tag == "EndOfLevel")
        {
            Win();
            Invoke("Level", 4f);
        }

        if (other.transform.tag == "EndOfLevel2")
        {
            Win();
            Invoke("Level2", 4f);
        }

        if (other.transform.tag == "EndOfLevel3")
        {
            Win();
            Invoke("Level3", 4f);
        }

        if (other.transform.tag == "EndOfLevel4")
        {
            Win();
            Invoke("Level4", 4f);
        }

        if (other.transform.tag == "EndOfLevel5")
        {
            Win();
            Invoke("Level5", 4f);
        }

    }

    void OnCollisionEnter(Collision col)
    {


        if (col.gameObject.tag == "Box")
        {
            BoxSound.Play();
            startTime = 0f;
            myAnimator.SetBool("Box", true);
            // Run clears the Box animation flag after 2 s.
            Invoke("Run", 2f);
        }
    }
 
    void LoseGame()
    {
        CompeterScript1.CompeterWin();
    }

    void Run()
    {
        myAnimator.SetBool("Box", false);
    }

    void Win()
    {
      
        victorySound.Play();
        // Turning off the Swipe component and CameraFollow leaves this script's own keyboard and
        // touch handling in Update running.
        Acc.enabled = false;
        CompeterScript1.CompeterLose();
        CompeterScript2.CompeterLose();
        CameraFollowScript.enabled = false;

    }

    void Stage()
    {
        manager.CompleteStage();
    }

    void Level()
    {
        manager.CompleteLevel();
    }

    void Level2()
    {
        manager.CompleteLevel2();
    }

    void Level3()
    {
        manager.CompleteLevel3();
    }

    void Level4()
    {
        manager.CompleteLevel4();
    }

    void Level5()
    {
        manager.CompleteLevel5();
    }

    void StopCoinAnim()
    {
        // Skips the reset when the object was deactivated during the 2 s delay.
        if (this.gameObject.activeSelf)
        {
            myAnimator.SetBool("CoinCollect", false);
        }
    }

    public void WinAnim()
    {
        
        maxSpeed = false;
        // The runner keeps going at 20 for 4 s, then StopWin halts it and freezes its animator.
        moveSpeed = 20;
        myAnimator.SetBool("Win", true);
        Invoke("StopWin", 4f);
    }

    void StopWin()
    {
        
        maxSpeed = false;
        moveSpeed = 0;
        myAnimator.enabled = false;
    }

    public void LoseAnim()
    {
        myAnimator.SetBool("LoseAnim", true);
        maxSpeed = false;
        moveSpeed = 0;
        // The lose clip plays for 5 s before StopWin freezes the animator.
        Invoke("StopWin", 5f);
    }

    void ResetToken()
    {
        startTime = 5f;
        // This is reached only while maxSpeed is true, so it turns the boost off and refills the
        // timer for the next token.
        maxSpeed = !maxSpeed;
    }

}
