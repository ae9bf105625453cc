/*
 * Whenever Escape is held, the scene named "Main Menu" is loaded.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BackButtonLevelMenu : MonoBehaviour
{
    void Update()
    {
        if (Input.GetKey(KeyCode.Escape))
        {
            SceneManager.LoadScene("Main Menu");
        }
    }
}
