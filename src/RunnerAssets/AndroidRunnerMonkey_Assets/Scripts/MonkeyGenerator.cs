/*
 * Takes an object from its pool, places it at the given position plus 400 on z, and activates it.
 */
using UnityEngine;

public class MonkeyGenerator : MonoBehaviour {

    public ObjectPoolerMonkey coinPool;

    public void SpawnMonkey(Vector3 startPosition)
    {
        GameObject newObj = coinPool.GetPooledObject();
        newObj.transform.position = new Vector3(startPosition.x, startPosition.y, startPosition.z + 400);
        newObj.SetActive(true);

    }
}
