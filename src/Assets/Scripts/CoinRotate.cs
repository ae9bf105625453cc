/*
 * Spins the coin 15 degrees about its local x axis every rendered frame.
 */
using UnityEngine;

public class CoinRotate : MonoBehaviour
{
    void Update()
    {
        
     this. transform.Rotate(15f,0f, 0f);
    }
}
