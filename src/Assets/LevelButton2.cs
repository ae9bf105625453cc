/*
 * Shows LevelB2 only when the saved float "Level2" equals 2. Activate stores that value and shows
 * the button at once.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelButton2 : MonoBehaviour
{
    float player2;
    public GameObject LevelB2;

    public void Start()
    {
        // A missing key reads as 0, so the button starts hidden until Activate runs.
        player2 = PlayerPrefs.GetFloat("Level2");

        if (player2 == 2)
        {
            LevelB2.SetActive(true);
        }
        else
        {
            LevelB2.SetActive(false);
        }
    }

    public void Activate()
    {
        PlayerPrefs.SetFloat("Level2", 2);
        LevelB2.SetActive(true);
    }
}
