/*
 * Shows LevelB1 only when the saved float "Level1" equals 1. Activate stores that value and shows
 * the button at once.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelButton1 : MonoBehaviour
{
    float player1;
    public GameObject LevelB1;

    public void Start()
    {
        // A missing key reads as 0, so the button starts hidden until Activate runs.
        player1 = PlayerPrefs.GetFloat("Level1");

        if (player1 == 1)
        {
            LevelB1.SetActive(true);
        }
        else
        {
            LevelB1.SetActive(false);
        }
    }

    public void Activate()
    {
        PlayerPrefs.SetFloat("Level1", 1);
        LevelB1.SetActive(true);
    }
}
