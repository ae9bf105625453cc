/*
 * Spawns pooled objects further ahead along z. On each physics step where it is behind
 * generationPoint, it advances by distanceBetween and activates a pooled object at its new
 * position and rotation.
 */
using UnityEngine;

public class BoatGenerator2 : MonoBehaviour
{

    public GameObject thePlatform;
    public Transform generationPoint;
    public float distanceBetween;

    public ObjectPooler theObjectPool;

    void FixedUpdate()
    {
        if (transform.position.z < generationPoint.position.z)
        {
            // The fixed x of -100 and y of -4 set the lane and height of every spawn.
            transform.position = new Vector3(-100, -4, transform.position.z + distanceBetween);

            GameObject newPlatform = theObjectPool.GetPooledObject();
            newPlatform.transform.position = transform.position;
            newPlatform.transform.rotation = transform.rotation;
            newPlatform.SetActive(true);
        }
    }
}
