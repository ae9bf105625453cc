using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The race jobs, through the example's Level 1 and its commands.
public class RaceTests
{
    readonly YourChar player;

    public RaceTests()
    {
        Scenes.Register();
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        SceneManager.LoadScene("Level 1");
        Engine.Frame();
        player = Object.FindObjectOfType<YourChar>();
    }

    [Fact]
    public void RunsForwardAndKeysChangeLane()
    {
        Program.Do("wait 1");
        Assert.Equal(20.4f, player.transform.position.z, 1);
        Program.Do("LeftArrow");
        Assert.Equal(0.4f, player.transform.position.x, 3);
        Assert.True(Playing("SwipeSound"));
    }

    static bool Playing(string sound)
    {
        return GameObject.Find(sound).GetComponent<AudioSource>().isPlaying;
    }
}
