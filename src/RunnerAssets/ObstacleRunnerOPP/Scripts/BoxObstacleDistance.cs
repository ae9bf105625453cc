/*
 * Steps a marker forward by distanceBetween whenever it falls behind the generation point on z,
 * and each step asks the scene's BoxObstacleGenerator for one obstacle at the marker's height and
 * one of three x positions.
 */
using UnityEngine;

public class BoxObstacleDistance : MonoBehaviour
{

    public Transform generationPoint;
    public float distanceBetween;

    private BoxObstacleGenerator theObstacleGenerator;

    // Use this for initialization
    void Start()
    {
        theObstacleGenerator = FindObjectOfType<BoxObstacleGenerator>();
    }

    void FixedUpdate()
    {
        if (transform.position.z < generationPoint.position.z)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + distanceBetween);

            // Each draw is 1, 2 or 3; greater, equal and smaller each cover three of the nine
            // pairs, so x offsets 0, +9.5 and -8 are equally likely.
            int random1 = Random.Range(1, 4);
            int random2 = Random.Range(1, 4);

            if (random1 > random2)
            {
                theObstacleGenerator.SpawnObstacle(new Vector3(transform.position.x, transform.position.y, transform.position.z));
            }
            else if (random2 == random1)
            {
                theObstacleGenerator.SpawnObstacle(new Vector3(transform.position.x + 9.5f, transform.position.y, transform.position.z));
            }
            else
            {
                theObstacleGenerator.SpawnObstacle(new Vector3(transform.position.x - 8, transform.position.y, transform.position.z));
            }
        }
    }
}
