// The host's part: the build's scenes, in order, each built in code the way its Unity scene holds it
// (the objects, names, tags, components and public fields that the scripts look up or link).
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each scene of the build in code, registering three in order into Engine.Scenes so that
/// names and build indexes line up for SceneManager. Each build method creates GameObjects with
/// names, tags, box colliders and script components, then sets the scripts' public fields so they
/// point at one another. Engine.Load runs a build method with loading set, so no Awake runs until
/// the whole scene, fields included, exists. Small helpers make boxes with colliders, buttons that
/// hold a click Action, and panels that start inactive.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        // Cleared first so that a second Register does not append a second copy of each scene.
        Engine.Scenes.Clear();
        // List positions become build indexes for SceneManager.LoadScene(int): Main Menu 0, Level
        // Menu 1, Level 1 2.
        Engine.Scenes.Add(("Main Menu", MainMenu));
        Engine.Scenes.Add(("Level Menu", LevelMenu));
        Engine.Scenes.Add(("Level 1", Level1));
    }

    static void MainMenu()
    {
        MenuScript menu = new GameObject("MenuScript").AddComponent<MenuScript>();
        menu.StartText = MakeButton("Start", menu.StartLevel);
    }

    static void LevelMenu()
    {
        GameObject levels = new GameObject("LevelManager");
        ManagerLevels manager = levels.AddComponent<ManagerLevels>();
        levels.AddComponent<BackButtonLevelMenu>();
        // The lambda captures this scene's manager, so a click calls ChangeToScene on it with the
        // name "Level 1".
        MakeButton("Level 1", () => manager.ChangeToScene("Level 1"));
        // Each LevelBN panel is created active, so Program's shown list reports it until something
        // hides it.
        new GameObject("Button (1)").AddComponent<LevelButton1>().LevelB1 = new GameObject("LevelB1");
        new GameObject("Button (2)").AddComponent<LevelButton2>().LevelB2 = new GameObject("LevelB2");
        new GameObject("Button (3)").AddComponent<LevelButton3>().LevelB3 = new GameObject("LevelB3");
        new GameObject("Button (4)").AddComponent<LevelButton4>().LevelB4 = new GameObject("LevelB4");
        new GameObject("Button (5)").AddComponent<LevelButton5>().LevelB5 = new GameObject("LevelB5");
    }

    // A race against the two competitors: a speed token in the left lane, a spike in the right one,
    // a box further on in the left one, and the end of the level at z 600.
    static void Level1()
    {
        // The AudioSource stub records its object's name when played, so these object names are
        // what the sounds column prints.
        foreach (string sound in new[] { "CoinSound", "VictorySound", "JumpSound", "SwipeSound", "BoxSound", "CoinBarSound", "DeathSound", "FallSound" })
        {
            new GameObject(sound).AddComponent<AudioSource>();
        }
        Vector3 one = new Vector3(1, 1, 1);
        // Spans x -29 to 51 and z -100 to 100100, past the finish line, with its top at y -1 + 0.5
        // = -0.5; the unit-high player at y 0 has its bottom on that top, so gravity lands it at
        // once.
        MakeBox("Ground", "Untagged", new Vector3(11, -1, 50000), new Vector3(80, 1, 100200), false);
        // The player must come within 1 on x and z (half of both sizes summed) to touch it: at x
        // 0.4, not the start x of 11.4.
        MakeBox("Token", "AddToken", new Vector3(0.4f, 0, 100), one, true);
        MakeBox("Spike", "spike", new Vector3(22.4f, 0, 300), one, true);
        MakeBox("Box", "Box", new Vector3(0.4f, 0, 400), one, false);
        // 40 wide around x 5.7, so it spans x -14.3 to 25.7 and is crossed in any of the lanes at
        // x 0.4, 11.4 and 22.4.
        MakeBox("EndOfLevel", "EndOfLevel", new Vector3(5.7f, 0, 600), new Vector3(40, 10, 1), true);

        // Components are added here and wired further down; Awake still sees the wired fields
        // because Engine.Load holds it until this method returns.
        GameObject player = MakeBox("YourCharacter", "Smoo", new Vector3(11.4f, 0, 0), one, false);
        player.AddComponent<Rigidbody>();
        player.AddComponent<Animator>();
        YourChar yourChar = player.AddComponent<YourChar>();
        player.AddComponent<Swipe>();
        YourCharDie die = player.AddComponent<YourCharDie>();
        StartAnimation start = player.AddComponent<StartAnimation>();
        yourChar.moveSpeed = 20;
        yourChar.CoinSpeed = 40;
        yourChar.moveSpeedResseter = 20;

        // Both competitors start behind the player, at z -5 and -8, as triggers with no Rigidbody,
        // so gravity does not move them.
        GameObject boy = MakeBox("Competer", "Untagged", new Vector3(0, 0, -5), one, true);
        boy.AddComponent<Animator>();
        CompeterRun boyRun = boy.AddComponent<CompeterRun>();
        GameObject girl = MakeBox("CompeterGirl", "Untagged", new Vector3(0, 0, -8), one, true);
        girl.AddComponent<Animator>();
        CompeterRunGirl girlRun = girl.AddComponent<CompeterRunGirl>();

        GameObject camera = new GameObject("Main Camera");
        camera.transform.position = new Vector3(11.4f, 10, -20);
        CameraFollow follow = camera.AddComponent<CameraFollow>();
        follow.target = player.transform;

        GameObject finish = MakeBox("FinishLine", "FinishLine", new Vector3(5.7f, 0, 100000), new Vector3(40, 10, 1), true);
        finish.AddComponent<Animator>();
        FinishLine line = finish.AddComponent<FinishLine>();
        line.Smoo = yourChar;

        GameObject levels = new GameObject("GameLevels");
        GameLevels gameLevels = levels.AddComponent<GameLevels>();
        HealthSystem health = levels.AddComponent<HealthSystem>();
        gameLevels.LevelComplete1 = Hidden("LevelComplete1");
        // Parented under the hidden panel, Next is inactive in the hierarchy, so GameObject.Find
        // and a click command miss it until the panel is shown.
        MakeButton("Next", gameLevels.LevelCompleted1).transform.parent = gameLevels.LevelComplete1.transform;
        gameLevels.Stage = Hidden("Stage");
        GameObject lives = new GameObject("Lives");
        GameObject livesN = new GameObject("LivesN");
        health.healthText = livesN.AddComponent<Text>();
        GameObject marathon = Hidden("Marathon");
        GameObject watchAd = MakeButton("WatchAd", () => { yourChar.AdRun(); boyRun.DisableWatchad(); }).gameObject;
        GameObject tryAgain = MakeButton("TryAgain", boyRun.ReTry).gameObject;
        // Created active by MakeButton, then hidden, so neither can be clicked until a script
        // activates it.
        watchAd.SetActive(false);
        tryAgain.SetActive(false);
        new GameObject("SpeedBar").AddComponent<SpeedBar>().SmooRunL1Script = yourChar;
        new GameObject("Button (1)").AddComponent<LevelButton1>().LevelB1 = new GameObject("LevelB1");

        yourChar.manager = gameLevels;
        yourChar.CompeterScript1 = boyRun;
        yourChar.CompeterScript2 = girlRun;
        yourChar.CameraFollowScript = follow;
        yourChar.Fline = line;
        yourChar.Marathon = marathon;
        die.Lose = boyRun;
        die.Lose2 = girlRun;
        die.Marathon = marathon;
        die.CameraFollowScript = follow;
        start.Lives = lives;
        start.LivesN = livesN;

        // The chained assignments give both competitors the same values, a start speed of 22
        // against the player's 20.
        boyRun.moveSpeed = girlRun.moveSpeed = 22;
        boyRun.CoinSpeed = girlRun.CoinSpeed = 30;
        boyRun.moveSpeedResseter = girlRun.moveSpeedResseter = 22;
        boyRun.manager = girlRun.manager = gameLevels;
        boyRun.managerPlayerHealth = girlRun.managerPlayerHealth = health;
        boyRun.Smoo = girlRun.Smoo = yourChar;
        boyRun.WatchAd = girlRun.WatchAd = watchAd;
        boyRun.TryAgain = girlRun.TryAgain = tryAgain;
        boyRun.Marathon = girlRun.Marathon = marathon;
        // Each competitor's script is given a reference to the other one.
        boyRun.CompeterRunGirlScript = girlRun;
        girlRun.CompeterRunScript = boyRun;
    }

    /// <summary>
    /// The size is the full extent: two unit boxes touch when their centres are within 1 + 0.001 on
    /// each axis.
    /// </summary>
    static GameObject MakeBox(string name, string tag, Vector3 position, Vector3 size, bool isTrigger)
    {
        GameObject box = new GameObject(name);
        box.tag = tag;
        box.transform.position = position;
        Collider collider = box.AddComponent<Collider>();
        collider.size = size;
        collider.isTrigger = isTrigger;
        return box;
    }

    static Button MakeButton(string name, System.Action onClick)
    {
        Button button = new GameObject(name).AddComponent<Button>();
        button.onClick = onClick;
        return button;
    }

    static GameObject Hidden(string name)
    {
        // Deactivated during the build, so the panel's behaviours do not Awake until it is set
        // active.
        GameObject panel = new GameObject(name);
        panel.SetActive(false);
        return panel;
    }
}
