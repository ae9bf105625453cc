/*
 * Watches the runner's height each physics step. Once it falls below y -0.1, Die hides Marathon,
 * starts the fall-loss sequence on both rivals, stops the camera follow, plays the fall sound and
 * records x in value.
 */
using UnityEngine;

public class YourCharDie : MonoBehaviour
{
    public CompeterRun Lose;
    public CompeterRunGirl Lose2;
    public GameObject Marathon;
    public CameraFollow CameraFollowScript;
    private AudioSource FallSound;

     
     public float value;
     public float valuez;
    void Start()
    {
        Lose = Lose.GetComponent<CompeterRun>();
        Lose2 = Lose2.GetComponent<CompeterRunGirl>();
        CameraFollowScript = CameraFollowScript.GetComponent<CameraFollow>();
        FallSound = GameObject.Find("FallSound").GetComponent<AudioSource>();
    }


    void FixedUpdate()
    {
        if (transform.position.y < -.1)
        {
            Die();

        }


        // z is refreshed every step, while x is recorded only when Die runs.
        valuez = this.transform.position.z;

    }

    public void Die()
    {
        Marathon.SetActive(false);
        Lose.LoseByFallMarathon();
        Lose2.LoseByFallMarathon();
        CameraFollowScript.enabled = false;
        FallSound.Play();
        value = this.transform.position.x;
    }

}
