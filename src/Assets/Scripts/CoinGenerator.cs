using UnityEngine;

public class CoinGenerator : MonoBehaviour
{
    public ObjectPoolerForCoins coinPool;

    public void SpawnCoins(Vector3 startPosition)
    {

        GameObject nextPlatform = coinPool.GetPooledObject();

        nextPlatform.transform.position = new Vector3(startPosition.x, startPosition.y, startPosition.z + 100f);

        nextPlatform.SetActive(true);

        

    }



}
