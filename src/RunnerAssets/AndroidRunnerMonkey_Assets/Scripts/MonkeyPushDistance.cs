/*
 * Each time this marker drops behind the generation point on z, it steps forward by
 * distanceBetween and asks the scene's ObstacleGenerator for one obstacle 5 units below it, in a
 * randomly chosen x lane.
 */
using UnityEngine;

public class MonkeyPushDistance : MonoBehaviour {

    public Transform generationPoint;
    public float distanceBetween;

    private ObstacleGenerator theObstacleGenerator;

	// Use this for initialization
	void Start ()
    {
        theObstacleGenerator = FindObjectOfType<ObstacleGenerator>();
	}

    void FixedUpdate ()
    {
        if(transform.position.z < generationPoint.position.z)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + distanceBetween);

            // Random.Range with int arguments excludes the maximum, so each draw is 1, 2 or 3;
            // each of the three branches covers three of the nine pairs, so x offsets -13, -3 and
            // +7 are equally likely.
            int random1 = Random.Range(1, 4);
            int random2 = Random.Range(1, 4);

            if(random1 > random2)
            {
                theObstacleGenerator.SpawnObstacle(new Vector3(transform.position.x - 13, transform.position.y - 5, transform.position.z));

            }
            else if(random2 == random1) 
            {
                theObstacleGenerator.SpawnObstacle(new Vector3(transform.position.x - 3, transform.position.y - 5, transform.position.z));
            }
            else
            {
                theObstacleGenerator.SpawnObstacle(new Vector3(transform.position.x + 7, transform.position.y - 5, transform.position.z));
            }
            
        }
    }
}
