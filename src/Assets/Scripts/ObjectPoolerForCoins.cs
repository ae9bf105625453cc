/*
 * Pools coin copies. Start creates pooledAmount inactive copies, and GetPooledObject hands out the
 * first inactive one or grows the list by one new copy. It skips entries whose objects have been
 * destroyed, because Unity reports a destroyed object as equal to null; such entries stay in the
 * list. Start must run before the first request.
 */
using System.Collections.Generic;
using UnityEngine;

public class ObjectPoolerForCoins : MonoBehaviour
{

    public GameObject pooledObject; //Coins
    public int pooledAmount; //Coins
    List<GameObject> pooledObjects; //Coins
    void Start()
    {
        pooledObjects = new List<GameObject>();

        for (int i = 0; i < pooledAmount; i++)
        {
            GameObject obj = Instantiate(pooledObject);
            obj.SetActive(false);
            pooledObjects.Add(obj);
        }

    }

    public GameObject GetPooledObject()
    {
        for (int i = 0; i < pooledObjects.Count; i++)
        {
            if (pooledObjects[i] != null && !pooledObjects[i].activeInHierarchy)
            {
                return pooledObjects[i];
            }
        }
        GameObject obj = Instantiate(pooledObject);
        obj.SetActive(false);
        pooledObjects.Add(obj);
        return obj;


    }



}
