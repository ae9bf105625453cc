/*
 * Keeps the device screen from dimming or sleeping once this component starts.
 */
using UnityEngine;

public class ScreenNotSleep : MonoBehaviour
{
    private void Start()
    {
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }
}
