using UnityEngine;

public class MoveSplash : MonoBehaviour {

    public YourCharDie MarathonDieScript;

	// Use this for initialization
	void Start ()
    {
        MarathonDieScript = MarathonDieScript.GetComponent<YourCharDie>();
    }
	
	// Update is called once per frame
	void Update ()
    {
        // Follows value minus 11 on x and valuez on z; y stays its own.
        transform.position = new Vector3(MarathonDieScript.value - 11, transform.position.y, MarathonDieScript.valuez);
	}
}
