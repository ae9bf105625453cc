/*
 * When an object tagged Smoo enters, this trigger runs its own animation for six seconds, calls
 * WinAnim on the linked YourChar, and destroys every active object tagged Box or AddToken; Move
 * places it 4000 units along z past the value field of the object named YourCharacter.
 */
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

        // The animator was fetched in Awake, which runs before Start, and stays off until the
        // trigger fires.
        myAnimator.enabled = false;
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.transform.tag == "Smoo")
        {
            myAnimator.enabled = true;
            Invoke("DisableAnim", 6);

            Smoo.WinAnim();

            GameObject[] Boxes = GameObject.FindGameObjectsWithTag("Box");

            foreach (GameObject Box in Boxes)
                GameObject.Destroy(Box);

            GameObject[] Tokens = GameObject.FindGameObjectsWithTag("AddToken");

            foreach (GameObject Token in Tokens)
                GameObject.Destroy(Token);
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
