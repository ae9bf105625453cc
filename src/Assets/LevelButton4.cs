/*
 * Shows LevelB4 only when the saved float "Level4" equals 4. Activate stores that value and shows
 * the button at once.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelButton4 : MonoBehaviour
{
    float player4;
    public GameObject LevelB4;

    public void Start()
    {
        // A missing key reads as 0, so the button starts hidden until Activate runs.
        player4 = PlayerPrefs.GetFloat("Level4");

        if (player4 == 4)
        {
            LevelB4.SetActive(true);
        }
        else
        {
            LevelB4.SetActive(false);
        }
    }

    public void Activate()
    {
        PlayerPrefs.SetFloat("Level4", 4);
        LevelB4.SetActive(true);
    }
}
