/*
 * Each physics step, if this marker is behind the generation point on z, it moves forward by
 * distanceBetween and asks the scene's MonkeyGenerator for a monkey 5 units above its new
 * position.
 */
using UnityEngine;

public class MonkeyDistance : MonoBehaviour {

    public Transform generationPoint;
    public float distanceBetween;

    private MonkeyGenerator theMonkeyGenerator;

	// Use this for initialization
	void Start ()
    {
        theMonkeyGenerator = FindObjectOfType<MonkeyGenerator>();
	}
	
	void FixedUpdate ()
    {
        if (transform.position.z < generationPoint.position.z)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + distanceBetween);

            theMonkeyGenerator.SpawnMonkey(new Vector3(transform.position.x, transform.position.y + 5f, transform.position.z));
            
        }
	}
}
