/*
 * Each time this marker falls behind the generation point on z, it moves forward by
 * distanceBetween and asks the scene's ObstacleGenerator for one obstacle at x minus 13 and y plus
 * 4.5.
 */
using UnityEngine;

public class SpikeDistance : MonoBehaviour
{
    public Transform generationPoint;
    public float distanceBetween;

    private ObstacleGenerator theObstacleGenerator;

    // Use this for initialization
    void Start()
    {
        theObstacleGenerator = FindObjectOfType<ObstacleGenerator>();
    }

    void FixedUpdate()
    {
        if (transform.position.z < generationPoint.position.z)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + distanceBetween);

            theObstacleGenerator.SpawnObstacle(new Vector3(transform.position.x - 13, transform.position.y + 4.5f, transform.position.z));

        }
    }
}
