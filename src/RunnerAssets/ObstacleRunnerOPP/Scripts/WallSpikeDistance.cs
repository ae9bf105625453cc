/*
 * Whenever this marker drops behind the generation point on z, it advances by distanceBetween and
 * has the scene's WallObstacleGenerator place one obstacle at x minus 10.3 and y plus 4.5, which
 * then adds 100 on z.
 */
using UnityEngine;

public class WallSpikeDistance : MonoBehaviour {

    public Transform generationPoint;
    public float distanceBetween;

    private WallObstacleGenerator theObstacleGenerator;
    // Use this for initialization
    void Start ()
    {
        theObstacleGenerator = FindObjectOfType<WallObstacleGenerator>();
    }
	
	void FixedUpdate ()
    {
        if (transform.position.z < generationPoint.position.z)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + distanceBetween);

            theObstacleGenerator.SpawnObstacle(new Vector3(transform.position.x - 10.3f, transform.position.y + 4.5f, transform.position.z));

        }
    }
}
