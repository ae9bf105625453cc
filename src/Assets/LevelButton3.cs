/*
 * Shows LevelB3 only when the saved float "Level3" equals 3. Activate stores that value and shows
 * the button at once.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelButton3 : MonoBehaviour
{
    float player3;
    public GameObject LevelB3;

    public void Start()
    {
        // A missing key reads as 0, so the button starts hidden until Activate runs.
        player3 = PlayerPrefs.GetFloat("Level3");

        if (player3 == 3)
        {
            LevelB3.SetActive(true);
        }
        else
        {
            LevelB3.SetActive(false);
        }
    }

    public void Activate()
    {
        PlayerPrefs.SetFloat("Level3", 3);
        LevelB3.SetActive(true);
    }
}
