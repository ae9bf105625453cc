using UnityEngine;

public class PlatformDestroyer : MonoBehaviour {

    public GameObject platformDestructionPoint;

	// Use this for initialization
	void Start ()
    {
        platformDestructionPoint = GameObject.Find("PD");
	}
	
	// Update is called once per frame
	void Update ()
    {
		if(transform.position.z < platformDestructionPoint.transform.position.z)
        {
            gameObject.SetActive(false);
        }
	}
}
