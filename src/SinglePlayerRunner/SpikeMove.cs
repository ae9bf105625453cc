/*
 * Replays this object's Animation component once per second, using an endless coroutine started in
 * Start. The coroutine stops when the object is deactivated.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SpikeMove : MonoBehaviour
{

    public float delayTime;
    public CompeterRun Competer;

    void Start()
    {
        StartCoroutine(Go());
    }

    IEnumerator Go()
    {
        while (true)
        {
            GetComponent<Animation>().Play();
            yield return new WaitForSeconds(1);
        }
    }
}
