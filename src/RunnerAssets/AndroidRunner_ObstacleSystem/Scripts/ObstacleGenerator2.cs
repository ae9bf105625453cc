/*
 * Takes an object from its second obstacle pool, places it at the given position plus 300 on z,
 * and activates it.
 */
using UnityEngine;

public class ObstacleGenerator2 : MonoBehaviour {

    public ObjectPoolerObstacle2 coinPool;
    
    public void SpawnObstacle(Vector3 startPosition)
    {
        GameObject newObj = coinPool.GetPooledObject();
        newObj.transform.position = new Vector3(startPosition.x, startPosition.y, startPosition.z + 300);
        newObj.SetActive(true);
    }
}
