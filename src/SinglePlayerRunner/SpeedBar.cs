/*
 * Scales this bar's x to the linked YourChar's startTime out of 5. The bar has zero width at
 * exactly 5 and startTime / 5 below 5. Values above 5 leave the scale unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpeedBar : MonoBehaviour
{

    public YourChar SmooRunL1Script;

    private void Start()
    {
        SmooRunL1Script = SmooRunL1Script.GetComponent<YourChar>();
    }

    void Update()
    {
        if (SmooRunL1Script.startTime == 5)
        {
            transform.localScale = new Vector3(0, 1, 1);
        }

        if (SmooRunL1Script.startTime < 5)
        {
            transform.localScale = new Vector3(SmooRunL1Script.startTime / 5, 1, 1);
        }
    }
}
