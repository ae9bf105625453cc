/*
 * Lays pooled platforms ahead along z. On each physics step where this generator is behind
 * generationPoint, it advances by distanceBetween and activates a pooled platform at its new
 * position and rotation.
 */
using UnityEngine;

public class WaterPlatformGenerator : MonoBehaviour {

    public GameObject thePlatform;
    public Transform generationPoint;
    public float distanceBetween;

    public ObjectPooler theObjectPool;

	void Start ()
    {
		
	}
	
	void FixedUpdate ()
    {
		if(transform.position.z < generationPoint.position.z)
        {
            // Keeps the current x and forces y to -4. For example, z 20 with distanceBetween 10
            // gives a spawn at z 30.
            transform.position = new Vector3(transform.position.x, -4, transform.position.z + distanceBetween);

            GameObject newPlatform = theObjectPool.GetPooledObject();
            newPlatform.transform.position = transform.position;
            newPlatform.transform.rotation = transform.rotation;
            newPlatform.SetActive(true);
        }
	}
}
