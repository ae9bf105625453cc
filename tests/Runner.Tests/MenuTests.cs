/*
 * Drives the menu scenes through Program.Do and direct loads. Each check reads either the scene
 * name that opens Do's status line or whether GameObject.Find, which sees only active objects,
 * returns a level panel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The menus, through the example's scenes and buttons.
public class MenuTests
{
    public MenuTests()
    {
        Scenes.Register();
        // Saved progress sits in a static dictionary that outlives each test, so it is emptied to
        // start with no level completed.
        PlayerPrefs.DeleteAll();
    }

    [Fact]
    public void StartOpensTheLevelMenu()
    {
        SceneManager.LoadScene("Main Menu");
        // Do finds the active Start button, calls its OnClick, runs a frame and returns a line
        // opening with the active scene's name.
        Assert.StartsWith("Level Menu |", Program.Do("click Start"));
    }

    [Fact]
    public void LevelMenuOpensALevelAndEscapeGoesBack()
    {
        SceneManager.LoadScene("Level Menu");
        Assert.StartsWith("Level 1 |", Program.Do("click Level 1"));
        SceneManager.LoadScene("Level Menu");
        // A load asked for inside a frame waits until that frame ends, so the line returned after
        // the key press already names Main Menu.
        Assert.StartsWith("Main Menu |", Program.Do("Escape"));
    }

    [Fact]
    public void CompletedLevelsShowInTheLevelMenuAndOthersStayHidden()
    {
        SceneManager.LoadScene("Level Menu");
        // The frame gives the menu's behaviours their Start before the panels are looked up.
        Engine.Frame();
        Assert.Null(GameObject.Find("LevelB1"));
        Assert.Null(GameObject.Find("LevelB5"));

        SceneManager.LoadScene("Level 1");
        Object.FindObjectOfType<GameLevels>().CompleteLevel();
        Program.Do("click Next");
        Assert.NotNull(GameObject.Find("LevelB1"));

        SceneManager.LoadScene("Level 1");
        // This object is made in Level 1 and is dropped when the next scene loads, so any LevelB5
        // found later belongs to the newly built menu.
        new GameObject("Button (5)").AddComponent<LevelButton5>().LevelB5 = new GameObject("LevelB5");
        Engine.Frame();
        Object.FindObjectOfType<GameLevels>().LevelCompleted5();
        Engine.Frame();
        Assert.Equal("Level Menu", SceneManager.GetActiveScene().name);
        Assert.NotNull(GameObject.Find("LevelB1"));
        Assert.NotNull(GameObject.Find("LevelB5"));
        Assert.Null(GameObject.Find("LevelB2"));
    }
}
