using UnityEngine;

public class FinishLine : MonoBehaviour
{
    public YourChar Smoo;

    private Animator myAnimator;

    private void Awake()
    {
        myAnimator = GetComponent<Animator>();
    }

    private void Start()
    {
        Smoo = Smoo.GetComponent<YourChar>();

        myAnimator.enabled = false;
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.transform.tag == "Smoo")
        {
            myAnimator.enabled = true;
            Invoke("DisableAnim", 6);

            Smoo.WinAnim();

            GameObject[] Stages = GameObject.FindGameObjectsWithTag("Box");

            foreach (GameObject Stage in Stages)
                GameObject.Destroy(Stage);

            GameObject[] Stages2 = GameObject.FindGameObjectsWithTag("AddToken");

            foreach (GameObject Stage in Stages2)
                GameObject.Destroy(Stage);
        }
    }

    void DisableAnim()
    {
        myAnimator.enabled = false;
    }

    public void Move()
    {
        YourChar player = GameObject.Find("YourCharacter").GetComponent<YourChar>();

        transform.position = new Vector3(transform.position.x, transform.position.y, player.value + 4000);
    }

}
