/*
 * StartLevel replaces the current scene with the scene named "Level Menu".
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MenuScript : MonoBehaviour
{
    public Button StartText;

    public void StartLevel()
    {
        SceneManager.LoadScene("Level Menu");
    }
}
