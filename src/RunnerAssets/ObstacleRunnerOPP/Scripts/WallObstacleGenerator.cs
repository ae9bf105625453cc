/*
 * Takes an object from its obstacle pool, places it at the given position plus 100 on z, and
 * activates it.
 */
using UnityEngine;

public class WallObstacleGenerator : MonoBehaviour {

    public ObjectPoolerObstacle coinPool;
    
    public void SpawnObstacle(Vector3 startPosition)
    {
        GameObject newObj = coinPool.GetPooledObject();
        newObj.transform.position = new Vector3(startPosition.x, startPosition.y, startPosition.z + 100);
        newObj.SetActive(true);
    }
}
