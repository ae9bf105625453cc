/*
 * Shows completion panels and records level progress for the level menu. CompleteStage and
 * CompleteLevel through CompleteLevel5 only activate their assigned panel objects, and LevelStage
 * moves on to the next scene by build index. Each LevelCompletedN finds the scene object named
 * "Button (N)", calls Activate on its LevelButtonN component to save progress, then loads the
 * "Level Menu" scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameLevels : MonoBehaviour
{
    LevelButton1 B1;
    LevelButton2 B2;
    LevelButton3 B3;
    LevelButton4 B4;
    LevelButton5 B5;

    public GameObject Stage;
    public GameObject LevelComplete1;
    public GameObject LevelComplete2;
    public GameObject LevelComplete3;
    public GameObject LevelComplete4;
    public GameObject LevelComplete5;

    public void CompleteStage()
    {
        Stage.SetActive(true);
    }

    public void CompleteLevel()
    {
        LevelComplete1.SetActive(true);
    }
    public void CompleteLevel2()
    {
        LevelComplete2.SetActive(true);
    }
    public void CompleteLevel3()
    {
        LevelComplete3.SetActive(true);
    }
    public void CompleteLevel4()
    {
        LevelComplete4.SetActive(true);
    }
    public void CompleteLevel5()
    {
        LevelComplete5.SetActive(true);
    }

    public void LevelStage()
    {
        // Depends on build order: from the scene at build index 2, this loads index 3.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }

    public void LevelCompleted1()
    {
        // Find needs an active object with this exact name that carries LevelButton1. Activate
        // writes the saved value before the menu loads, so a LevelButton1 that starts afterwards
        // reads it.
        B1 = GameObject.Find("Button (1)").GetComponent<LevelButton1>();
        B1.Activate();
        SceneManager.LoadScene("Level Menu");
    }
    public void LevelCompleted2()
    {
        B2 = GameObject.Find("Button (2)").GetComponent<LevelButton2>();
        B2.Activate();
        SceneManager.LoadScene("Level Menu");
    }
    public void LevelCompleted3()
    {
        B3 = GameObject.Find("Button (3)").GetComponent<LevelButton3>();
        B3.Activate();
        SceneManager.LoadScene("Level Menu");
    }
    public void LevelCompleted4()
    {
        B4 = GameObject.Find("Button (4)").GetComponent<LevelButton4>();
        B4.Activate();
        SceneManager.LoadScene("Level Menu");
    }
    public void LevelCompleted5()
    {
        B5 = GameObject.Find("Button (5)").GetComponent<LevelButton5>();
        B5.Activate();
        SceneManager.LoadScene("Level Menu");
    }
}
