/*
 * Plays the race in Level 1 through Program.Do commands and direct frames, then checks positions,
 * speeds, animator flags, sounds and shown panels. Each test's constructor reloads Level 1 and
 * runs one frame, so every behaviour has had Start and one Update first. Engine state is static
 * and shared, which is why parallel runs are turned off. Run turns seconds into Math.Round(seconds
 * / 0.02) frames, so wait 1 is 50 frames.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The race, through the example's Level 1 and its commands.
public class RaceTests
{
    /// <summary>
    /// These are found once per load, so after a scene reload they refer to destroyed objects and
    /// must be looked up again.
    /// </summary>
    readonly YourChar player;
    readonly CompeterRun boy;
    readonly CompeterRunGirl girl;

    public RaceTests()
    {
        Scenes.Register();
        SceneManager.LoadScene("Level 1");
        Engine.Frame();
        player = Object.FindObjectOfType<YourChar>();
        boy = Object.FindObjectOfType<CompeterRun>();
        girl = Object.FindObjectOfType<CompeterRunGirl>();
    }

    /// <summary>
    /// True once the sound object's AudioSource has played and not been stopped; the object must be
    /// active for Find to see it.
    /// </summary>
    static bool Playing(string sound)
    {
        return GameObject.Find(sound).GetComponent<AudioSource>().isPlaying;
    }

    static bool Animated(Component runner, string flag)
    {
        return runner.GetComponent<Animator>().GetBool(flag);
    }

    /// <summary>
    /// Changes only x and z and keeps the height, so the runner stays on what it stands on; the
    /// next frame's physics starts from the new spot.
    /// </summary>
    static void MoveTo(Component runner, float x, float z)
    {
        runner.transform.position = new Vector3(x, runner.transform.position.y, z);
    }

    [Fact]
    public void RunsForwardAndKeysChangeLaneAndJump()
    {
        Program.Do("wait 1");
        // The constructor's frame plus the 50 frames of wait 1 make 51 frames, and 51 × 0.02 s ×
        // speed 20 gives the expected 20.4.
        Assert.Equal(20.4f, player.transform.position.z, 1);
        // The lanes are at x 0.4, 11.4 and 22.4, and the run starts in the middle lane, so one
        // LeftArrow lands at 0.4 in the frame of the press.
        Program.Do("LeftArrow");
        Assert.Equal(0.4f, player.transform.position.x, 3);
        Assert.True(Playing("SwipeSound"));
        Program.Do("UpArrow");
        Assert.Equal(8f, player.transform.position.y, 3);
        Assert.True(Playing("JumpSound"));
        // Gravity is still off 13 frames after the jump and back on 2 frames later.
        Program.Do("wait 0.26");
        Assert.False(player.GetComponent<Rigidbody>().useGravity);
        Program.Do("wait 0.04");
        Assert.True(player.GetComponent<Rigidbody>().useGravity);
    }

    [Fact]
    public void LanesAreHeldAtBothEdgesAndBetween()
    {
        Program.Do("RightArrow");
        Assert.Equal(22.4f, player.transform.position.x, 3);
        // A press past the right edge keeps x at 22.4 and sets Fall, and 100 frames later the flag
        // is cleared.
        Program.Do("RightArrow");
        Engine.Frame();
        Assert.Equal(22.4f, player.transform.position.x, 3);
        Assert.True(Animated(player, "Fall"));
        Program.Do("wait 2");
        Assert.False(Animated(player, "Fall"));
        // A runner left between lanes, at x 15 or x 5, is pulled back to 11.4 within one frame.
        MoveTo(player, 15, player.transform.position.z);
        Engine.Frame();
        Assert.Equal(11.4f, player.transform.position.x, 3);
        MoveTo(player, 5, player.transform.position.z);
        Engine.Frame();
        Assert.Equal(11.4f, player.transform.position.x, 3);
        Program.Do("LeftArrow");
        Program.Do("LeftArrow");
        Engine.Frame();
        Assert.Equal(0.4f, player.transform.position.x, 3);
        Assert.True(Animated(player, "Fall"));
    }

    [Fact]
    public void SwipesJumpAndChangeLaneOncePerTouchUnlessPaused()
    {
        // Each swipe is a three-frame touch from (500, 500) moved by DX and DY; a 200 move changes
        // lane or jumps, while an 80 move leaves x unchanged.
        Program.Do("swipe -200 0");
        Assert.Equal(0.4f, player.transform.position.x, 3);
        Program.Do("swipe 0 200");
        Assert.Equal(8f, player.transform.position.y, 1);
        Program.Do("swipe 80 0");
        Assert.Equal(0.4f, player.transform.position.x, 3);

        // One touch with two Moved steps of 200 still changes lane only once, from 0.4 to 11.4.
        Engine.TouchFrame(new Touch { phase = TouchPhase.Began, position = new Vector2(500, 500) });
        Engine.TouchFrame(new Touch { phase = TouchPhase.Moved, position = new Vector2(700, 500) });
        Engine.TouchFrame(new Touch { phase = TouchPhase.Moved, position = new Vector2(900, 500) });
        Engine.TouchFrame(new Touch { phase = TouchPhase.Ended, position = new Vector2(900, 500) });
        Assert.Equal(11.4f, player.transform.position.x, 3);

        PauseSwipe pause = player.gameObject.AddComponent<PauseSwipe>();
        // The frame gives PauseSwipe its Start before its switches are used.
        Engine.Frame();
        pause.DisableAcc();
        Program.Do("swipe 200 0");
        Assert.Equal(11.4f, player.transform.position.x, 3);
        pause.EnableAcc();
        Program.Do("swipe 200 0");
        Assert.Equal(22.4f, player.transform.position.x, 3);
    }

    [Fact]
    public void SpeedTokensBoostUntilTheirTimeRunsDown()
    {
        // Physics reports any two overlapping boxes, with or without a Rigidbody, so a trigger
        // placed 2 units ahead of the boy is met as he runs.
        GameObject token = new GameObject("BoyToken");
        token.tag = "AddToken";
        token.AddComponent<Collider>().isTrigger = true;
        token.transform.position = boy.transform.position + new Vector3(0, 0, 2);
        Program.Do("LeftArrow");
        Program.Do("wait 1");
        // The boy runs at 22 without a boost, as the last check shows, so 30 means he took the
        // token.
        Assert.Equal(30, boy.moveSpeed);
        Program.Do("wait 4");
        Assert.Null(GameObject.Find("Token"));
        Assert.True(Playing("CoinSound"));
        Assert.True(Playing("CoinBarSound"));
        Assert.Equal(40, player.moveSpeed);
        Assert.Equal(player.startTime / 5, Object.FindObjectOfType<SpeedBar>().transform.localScale.x, 3);
        Assert.Equal(30, boy.moveSpeed);
        Program.Do("wait 4.5");
        Assert.Equal(20, player.moveSpeed);
        Assert.Equal(0, Object.FindObjectOfType<SpeedBar>().transform.localScale.x);
        Assert.Equal(22, boy.moveSpeed);
    }

    [Fact]
    public void HazardsPushSlowAndStopThePlayer()
    {
        // Within 150 frames something plays BoxSound and sets Fall on the player; 100 more frames
        // clear the flag.
        Program.Do("wait 3");
        Assert.True(Playing("BoxSound"));
        Assert.True(Animated(player, "Fall"));
        Program.Do("wait 2");
        Assert.False(Animated(player, "Fall"));

        // Each hazard is reached by teleporting just before it and running 10 frames: z 98 raises
        // the speed to 40, and z 398 brings it back to 20 and sets Box.
        MoveTo(player, 0.4f, 98);
        Program.Do("wait 0.2");
        Assert.Equal(40, player.moveSpeed);
        MoveTo(player, 0.4f, 398);
        Program.Do("wait 0.2");
        Assert.Equal(20, player.moveSpeed);
        Assert.True(Animated(player, "Box"));
        Program.Do("wait 2");
        Assert.False(Animated(player, "Box"));

        // At z 298 in the right lane the player is moved to x 11 and every runner stops; after 300
        // frames TryAgain shows without WatchAd.
        MoveTo(player, 22.4f, 298);
        Program.Do("wait 0.2");
        Assert.Equal(11f, player.transform.position.x);
        Assert.True(Playing("DeathSound"));
        Assert.True(Animated(player, "LoseAnim"));
        Assert.Equal(0, player.moveSpeed);
        Assert.Equal(0, boy.moveSpeed);
        Program.Do("wait 6");
        Assert.NotNull(GameObject.Find("TryAgain"));
        Assert.Null(GameObject.Find("WatchAd"));
    }

    [Fact]
    public void FirstCompetitorAtTheEndOfTheLevelWins()
    {
        girl.transform.position += new Vector3(0, 8, 0);
        Program.Do("wait 0.5");
        Assert.Equal(11f, boy.transform.position.x);
        Assert.Equal(-11f, girl.transform.position.x);
        // The constructor's frame plus 25 give 26 frames, so 0.52 s at speed 22 from z -5 gives
        // 6.44.
        Assert.Equal(-5 + 22 * 0.52f, boy.transform.position.z, 2);
        Assert.Equal(8f, girl.transform.position.y);
        Program.Do("wait 1");
        Assert.Equal(0f, girl.transform.position.y);

        // Once a competitor ends the level, the Animator turns off within 250 frames, but TryAgain
        // and WatchAd need 50 more.
        Program.Do("wait 26.5");
        Assert.True(Playing("DeathSound"));
        Assert.Equal(0, boy.moveSpeed);
        Assert.Equal(0, girl.moveSpeed);
        Assert.True(Animated(player, "LoseAnim"));
        Assert.Equal(0, player.moveSpeed);
        Program.Do("wait 5");
        Assert.False(player.GetComponent<Animator>().enabled);
        Assert.Null(GameObject.Find("TryAgain"));
        Program.Do("wait 1");
        Assert.NotNull(GameObject.Find("TryAgain"));
        Assert.NotNull(GameObject.Find("WatchAd"));
    }

    [Fact]
    public void ReachingTheEndOfTheLevelWins()
    {
        MoveTo(player, 11.4f, 595);
        Program.Do("wait 0.5");
        Assert.True(Playing("VictorySound"));
        Assert.False(player.GetComponent<Swipe>().enabled);
        Assert.Equal(0, boy.moveSpeed);
        Assert.Equal(0, girl.moveSpeed);
        Assert.False(Object.FindObjectOfType<CameraFollow>().enabled);
        Assert.Null(GameObject.Find("LevelComplete1"));
        Program.Do("wait 4");
        Assert.NotNull(GameObject.Find("LevelComplete1"));
    }

    [Fact]
    public void FinishLineWinsClearsTheTrackAndShowsTheStage()
    {
        FinishLine line = Object.FindObjectOfType<FinishLine>();
        // With the finish line moved near the start, the win comes within 15 frames, and the Stage
        // panel follows 200 frames later.
        line.transform.position = new Vector3(5.7f, 0, 5);
        Program.Do("wait 0.3");
        Assert.True(line.GetComponent<Animator>().enabled);
        Assert.True(Animated(player, "Win"));
        Assert.Equal(20, player.moveSpeed);
        Assert.Null(GameObject.Find("Box"));
        Assert.Null(GameObject.Find("Token"));
        Program.Do("wait 4");
        Assert.Equal(0, player.moveSpeed);
        Assert.False(player.GetComponent<Animator>().enabled);
        Assert.NotNull(GameObject.Find("Stage"));
        Program.Do("wait 2");
        Assert.False(line.GetComponent<Animator>().enabled);

        // Level 2 is added with an empty build so LevelStage has a scene to load; the call is made
        // outside a frame, so the load happens at once.
        Engine.Scenes.Add(("Level 2", () => { }));
        Object.FindObjectOfType<GameLevels>().LevelStage();
        Assert.Equal(3, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void RetryTakesALifeUntilNoneAreLeft()
    {
        Assert.Equal("3 / 3", Lives());
        // The frame gives the reloaded scene's behaviours their Start before the lives text is
        // read.
        boy.ReTry();
        Engine.Frame();
        Assert.Equal("Level 1", SceneManager.GetActiveScene().name);
        Assert.Equal("2 / 3", Lives());
        // The third retry, with no lives left, goes to Level Menu, and a fresh Level 1 then starts
        // again at 3 / 3.
        Object.FindObjectOfType<CompeterRun>().ReTry();
        Object.FindObjectOfType<CompeterRun>().ReTry();
        Assert.Equal("Level Menu", SceneManager.GetActiveScene().name);
        SceneManager.LoadScene("Level 1");
        Engine.Frame();
        Assert.Equal("3 / 3", Lives());

        Object.FindObjectOfType<CompeterRun>().ReTry();
        Object.FindObjectOfType<HealthSystem>().HealthRessetter();
        SceneManager.LoadScene("Level 1");
        Engine.Frame();
        Assert.Equal("3 / 3", Lives());
    }

    static string Lives()
    {
        return Object.FindObjectOfType<HealthSystem>().healthText.text;
    }

    [Fact]
    public void FallingOffLosesAndWatchingTheAdRunsOn()
    {
        player.Marathon.SetActive(true);
        // Awake has already run inside AddComponent, so a field set after it is in place for Start
        // but not for Awake.
        MoveSplash splash = new GameObject("Splash").AddComponent<MoveSplash>();
        splash.MarathonDieScript = player.GetComponent<YourCharDie>();
        // Without Ground there is no non-trigger box to land on, so gravity takes the player down.
        GameObject.Find("Ground").SetActive(false);
        Program.Do("wait 0.5");
        Assert.False(player.Marathon.activeSelf);
        Assert.True(Playing("FallSound"));
        Assert.True(Playing("DeathSound"));
        Assert.False(Object.FindObjectOfType<CameraFollow>().enabled);
        Assert.Equal(0, boy.moveSpeed);
        Assert.Equal(0, girl.moveSpeed);
        Assert.Equal(0.4f, splash.transform.position.x, 3);
        Assert.Equal(player.transform.position.z, splash.transform.position.z, 3);
        Program.Do("wait 3");
        Assert.NotNull(GameObject.Find("TryAgain"));

        player.moveSpeed = 0;
        Vector3 fell = player.transform.position;
        // OnClick is called without a frame after it, so the checks see only what the click itself
        // changed.
        GameObject.Find("WatchAd").GetComponent<Button>().onClick();
        Assert.True(player.Marathon.activeSelf);
        Assert.Equal(fell.y + 10, player.transform.position.y, 3);
        Assert.Equal(fell.z + 10, player.transform.position.z, 3);
        Assert.Equal(20, player.moveSpeed);
        Assert.Equal(player.value + 4000, Object.FindObjectOfType<FinishLine>().transform.position.z, 3);
        Assert.Null(GameObject.Find("WatchAd"));
        Assert.Null(GameObject.Find("TryAgain"));
    }

    [Fact]
    public void WaterEndsTheMarathonForThePlayerOnly()
    {
        GameObject water = new GameObject("Water");
        water.AddComponent<Collider>();
        water.AddComponent<WaterDie>().MarathonDieScript = player.GetComponent<YourCharDie>();
        water.transform.position = new Vector3(11, -1, 50);
        Engine.Frame();
        Assert.False(Playing("FallSound"));
        // Once the water sits on the player, the next frame's overlap check reports the new
        // contact.
        water.transform.position = player.transform.position;
        Engine.Frame();
        Assert.True(Playing("FallSound"));
    }

    [Fact]
    public void CameraKeepsItsOffsetAndTheScreenStaysAwake()
    {
        Transform camera = Object.FindObjectOfType<CameraFollow>().transform;
        Program.Do("wait 2");
        Vector3 gap = camera.position - player.transform.position;
        Assert.Equal(0f, gap.x, 3);
        Assert.Equal(10f, gap.y, 3);
        Assert.InRange(gap.z, -24.5f, -20f);
        Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
        // The scene has already set NeverSleep, so the value is cleared first to show that the new
        // behaviour sets it again in its first frame.
        Screen.sleepTimeout = 0;
        new GameObject("Awake").AddComponent<ScreenNotSleep>();
        Engine.Frame();
        Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
    }

    [Fact]
    public void LevelStartShowsTheLivesAndTheUiScriptsWork()
    {
        Assert.NotNull(GameObject.Find("Lives"));
        Assert.NotNull(GameObject.Find("LivesN"));
        Program.Do("wait 2");
        Assert.Null(GameObject.Find("Lives"));
        Assert.Null(GameObject.Find("LivesN"));

        GameObject pause = new GameObject("Pause");
        new GameObject("PauseHider").AddComponent<DeActivatePause>().Pause = pause;
        Image image = new GameObject("Image").AddComponent<Image>();
        image.gameObject.AddComponent<ChangeColor>().img = image;
        // Change is called before any frame runs; DeActivatePause and SpikeMove have acted by the
        // end of the next frame.
        image.GetComponent<ChangeColor>().Change();
        Animation spikeAnimation = new GameObject("Spike").AddComponent<Animation>();
        spikeAnimation.gameObject.AddComponent<SpikeMove>();
        Engine.Frame();
        Assert.False(pause.activeSelf);
        Assert.Equal(Color.magenta, image.color);
        Assert.True(spikeAnimation.isPlaying);
    }
}
