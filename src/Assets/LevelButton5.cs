/*
 * Shows LevelB5 only when the saved float "Level5" equals 5. Activate stores that value and shows
 * the button at once.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelButton5 : MonoBehaviour
{
    float player5;
    public GameObject LevelB5;

    public void Start()
    {
        // A missing key reads as 0, so the button starts hidden until Activate runs.
        player5 = PlayerPrefs.GetFloat("Level5");

        if (player5 == 5)
        {
            LevelB5.SetActive(true);
        }
        else
        {
            LevelB5.SetActive(false);
        }
    }

    public void Activate()
    {
        PlayerPrefs.SetFloat("Level5", 5);
        LevelB5.SetActive(true);
    }
}
