/*
 * Takes one inactive coin from an ObjectPoolerForCoins and places it 100 units ahead of the given
 * position along z.
 */
using UnityEngine;

public class CoinGenerator : MonoBehaviour
{
    public ObjectPoolerForCoins coinPool;

    public void SpawnCoins(Vector3 startPosition)
    {

        GameObject newCoin = coinPool.GetPooledObject();

        newCoin.transform.position = new Vector3(startPosition.x, startPosition.y, startPosition.z + 100f);

        // Activating the coin marks it as in use, so the pool skips it until it is deactivated
        // again.
        newCoin.SetActive(true);

        

    }



}
