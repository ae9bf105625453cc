/*
 * Calls Die on the assigned YourCharDie when an object tagged "Smoo" collides with this one.
 */
using UnityEngine;

public class WaterDie : MonoBehaviour {

    public YourCharDie MarathonDieScript;

    // Use this for initialization
    void Start ()
    {
        MarathonDieScript = MarathonDieScript.GetComponent<YourCharDie>();
    }
	
	void OnCollisionEnter(Collision col)
    {
        if(col.gameObject.tag == "Smoo")
        {
            MarathonDieScript.Die();
        }
    }
}
