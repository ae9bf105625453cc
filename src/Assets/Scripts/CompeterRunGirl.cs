/*
 * Moves a competing runner forward each physics step and reacts to tagged triggers. Finish and
 * end-of-level triggers stop this runner, play the death sound, call the losing states on YourChar
 * and CompeterRun, and show retry buttons after a delay. An AddToken trigger starts a timed speed
 * boost, and staying above height 7 pulls the runner back to the ground.
 */
using UnityEngine;

public class CompeterRunGirl : MonoBehaviour
{
    Vector3 dir;
    public int moveSpeed;
    private float startTime = 10f;
    private float TimeCount = 2;
    public HealthSystem managerPlayerHealth;
    bool maxSpeed;
    public GameLevels manager;
    Transform myTransform;
    public int CoinSpeed;
    public int moveSpeedResseter;
    private int jumpForce = 9;
    private Rigidbody myRigidbody;
    Animator myAnimator;
    Collider myCollider;
    public YourChar Smoo;
    private AudioSource deathSound;
    public GameObject WatchAd;
    public GameObject TryAgain;
    public GameObject Marathon;
    public CompeterRun CompeterRunScript;

    void Awake()
    {
        Vector3 pos = transform.position;
        pos.x = -11f;
        transform.position = pos;
        myTransform = transform;
    }
    void Start()
    {
        deathSound = GameObject.Find("DeathSound").GetComponent<AudioSource>();
        dir = Vector3.forward;
        // Each of these lines swaps an Inspector reference for the component on that same object,
        // so the fields must already be assigned before Start.
        manager = manager.GetComponent<GameLevels>();
             managerPlayerHealth = managerPlayerHealth.GetComponent<HealthSystem>();
        myRigidbody = GetComponent<Rigidbody>();
        myAnimator = GetComponent<Animator>();
        Smoo = Smoo.GetComponent<YourChar>();
        CompeterRunScript = CompeterRunScript.GetComponent<CompeterRun>();
    }

    void FixedUpdate()
    {

        float distance = moveSpeed * Time.deltaTime;
        myTransform.Translate(dir * distance);

        if (transform.position.y > 7)
        {
            // TimeCount starts at 2, so y snaps to 0 once about one second above height 7 has
            // accumulated, and then the timer rearms at 2.
            TimeCount -= Time.deltaTime;

            if (TimeCount <= 1f)
            {
                Vector3 pos = transform.position;
                pos.y = 0f;
                transform.position = pos;
                TimeCount = 2f;
            }


        }
        if (maxSpeed == true)
        {
            // With the boost armed at 10, moveSpeed stays at CoinSpeed until startTime falls to 1,
            // about 9 seconds; then moveSpeedResseter is restored and ResetToken flips the flag
            // back to false.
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
    }



    void OnTriggerEnter(Collider other)
    {
        // Tags are checked one by one, and the five end-of-level tags share the same handler.
        if (other.transform.tag == "Smoo")
        {
            Smoo.SidePush();

        }

        if (other.transform.tag == "FinishLine")
        {
            CompeterWin();
        }

        if (other.transform.tag == "EndOfLevel")
        {
            CompeterWin2();
        }

        if (other.transform.tag == "EndOfLevel2")
        {
            CompeterWin2();
        }

        if (other.transform.tag == "EndOfLevel3")
        {
            CompeterWin2();
        }

        if (other.transform.tag == "EndOfLevel4")
        {
            CompeterWin2();
        }

        if (other.transform.tag == "EndOfLevel5")
        {
            CompeterWin2();
        }

        if (other.transform.tag == "AddToken")
        {

            // Picking up another token restarts the full boost window.
            startTime = 10f;
            maxSpeed = true;
        }

    }

    void CompeterWin()
    {
        deathSound.Play();
        CompeterLose();
        // Invoke finds methods by name, so renaming the delayed methods breaks these calls.
        Invoke("TakeDamageFLine", 6f);
        Smoo.LoseAnim();
        CompeterRunScript.CompeterLose();
    }

    void CompeterWin2()
    {
        deathSound.Play();
        CompeterLose();
        Invoke("TakeDamage", 6f);
        Smoo.LoseAnim();
        CompeterRunScript.CompeterLose();

    }

    public void LoseByFallMarathon()
    {
        deathSound.Play();
        Invoke("TakeDamage", 3f);
        // On this path the retry UI appears after three seconds, not six.
        Invoke("CompeterLose", 0.1f);
    }

    void TakeDamage()
    {
        WatchAd.SetActive(true);
        TryAgain.SetActive(true);


    }

    /// <summary>
    /// Unlike TakeDamage, the finish-line path offers only the retry button, not the ad option.
    /// </summary>
    void TakeDamageFLine()
    {
        TryAgain.SetActive(true);
    }

    public void CompeterLose()
    {
        maxSpeed = false;
        moveSpeed = 0;
        myAnimator.enabled = false;
    }

    public void ReTry()
    {
        managerPlayerHealth.TakeDamage();
        Time.timeScale = 1;
    }
    void stopJumping()
    {
        myRigidbody.velocity = new Vector3(myRigidbody.velocity.x, -jumpForce, myRigidbody.velocity.z);

    }

    void AnimJump()
    {
        myAnimator.SetBool("isSwipe", false);

    }

    void ResetToken()
    {
        startTime = 10f;
        maxSpeed = !maxSpeed;
    }

}
