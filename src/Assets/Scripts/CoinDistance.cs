/*
 * Moves a spawn marker forward a fixed distance whenever the generation point passes it, then has
 * the CoinGenerator spawn coins in one of three lanes.
 */
using UnityEngine;

public class CoinDistance : MonoBehaviour
{
    public Transform generationPoint;
    CoinGenerator theCoinGenerator;
    public float distanceBetween = 1000f;

    void Start()
    {
        theCoinGenerator = FindObjectOfType<CoinGenerator>();
    }

    void FixedUpdate()
    {
        if (transform.position.z < generationPoint.position.z)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + distanceBetween);
        
            // Integer Range excludes its upper bound, so each value is 1, 2 or 3; of the nine
            // pairs, three go to each branch, so each lane is equally likely.
            int firstRandom = UnityEngine.Random.Range(1, 4);
            int secondRandom = UnityEngine.Random.Range(1, 4);
        
        if (firstRandom>secondRandom)
        {

            theCoinGenerator.SpawnCoins(new Vector3(transform.position.x+1, transform.position.y + 7, transform.position.z));


        }
        else if (secondRandom == firstRandom)
        {
            theCoinGenerator.SpawnCoins(new Vector3(transform.position.x+11.5f, transform.position.y + 7, transform.position.z));
        }
        else
        {
            theCoinGenerator.SpawnCoins(new Vector3(transform.position.x-10, transform.position.y + 7, transform.position.z));
        }
        
        }

        

    }
}
