/*
 * Places pooled platforms at a spacing picked at random each physics step, moving the marker first
 * and then activating a platform at its new position and rotation.
 */
using UnityEngine;

public class PlatformGeneratorGap2 : MonoBehaviour {

    public GameObject thePlatform;
    public Transform generationPoint;
    float distanceBetween;

    public ObjectPooler theObjectPool;

    void FixedUpdate ()
    {
		if(transform.position.z < generationPoint.position.z)
        {
            // Each draw is 1 to 3, so the two branches that set 400 together cover six of nine
            // pairs: the spacing is 400 two times in three and 470 one time in three.
            int random1 = Random.Range(1, 4);
            int random2 = Random.Range(1, 4);

            if(random1 > random2)
            {
                distanceBetween = 400;
            }
            else if (random2 == random1) 
            {
                distanceBetween = 470;
            }
            else
            {
                distanceBetween = 400;
            }

            transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + distanceBetween);
            
            
            GameObject newPlatform = theObjectPool.GetPooledObject();
            newPlatform.transform.position = transform.position;
            newPlatform.transform.rotation = transform.rotation;
            newPlatform.SetActive(true);
        }
	}
}
