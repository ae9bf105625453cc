/*
 * Deactivates the assigned Pause object on every frame while this component runs.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class DeActivatePause : MonoBehaviour
{
    public GameObject Pause;

    void Update()
    {
        Pause.SetActive(false);
    }
    
}
