// The start: loads Main Menu, then plays the game from commands read one a line from standard input,
// and prints one line after each.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    static readonly string[] Panels = { "Lives", "LivesN", "Marathon", "WatchAd", "TryAgain", "LevelComplete1", "Stage", "LevelB1", "LevelB2", "LevelB3", "LevelB4", "LevelB5" };

    public static void Main()
    {
        Scenes.Register();
        SceneManager.LoadScene("Main Menu");
        Engine.Frame();
        Console.WriteLine(Line());
        string command;
        while ((command = Console.ReadLine()) != null)
        {
            Console.WriteLine(Do(command));
        }
    }

    // A key name: pressed for one frame; "swipe DX DY": a touch that begins, moves and ends; "click
    // NAME": the active button NAME's OnClick, then a frame; "wait SECONDS": that much game time.
    public static string Do(string command)
    {
        string[] words = command.Split(' ');
        string rest = command.Substring(words[0].Length).Trim();
        Button button = words[0] == "click" ? GameObject.Find(rest)?.GetComponent<Button>() : null;
        if (Enum.GetNames<KeyCode>().Contains(command))
        {
            Engine.Press(Enum.Parse<KeyCode>(command));
        }
        else if (words[0] == "swipe" && words.Length == 3 && float.TryParse(words[1], out float dx) && float.TryParse(words[2], out float dy))
        {
            Engine.TouchFrame(new Touch { phase = TouchPhase.Began, position = new Vector2(500, 500) });
            Engine.TouchFrame(new Touch { phase = TouchPhase.Moved, position = new Vector2(500 + dx, 500 + dy) });
            Engine.TouchFrame(new Touch { phase = TouchPhase.Ended, position = new Vector2(500 + dx, 500 + dy) });
        }
        else if (button != null)
        {
            button.onClick();
            Engine.Frame();
        }
        else if (words[0] == "wait" && float.TryParse(rest, out float seconds))
        {
            Engine.Run(seconds);
        }
        else
        {
            return "unknown command (a key, swipe DX DY, click NAME or wait SECONDS): " + command;
        }
        return Line();
    }

    // Active scene, the player's position and speed, the lives text, the panels shown and the sounds
    // played since the last line.
    static string Line()
    {
        string line = SceneManager.GetActiveScene().name;
        YourChar player = UnityEngine.Object.FindObjectOfType<YourChar>();
        HealthSystem health = UnityEngine.Object.FindObjectOfType<HealthSystem>();
        if (player != null)
        {
            line += " | player " + player.transform.position + " speed " + player.moveSpeed;
        }
        if (health != null)
        {
            line += " | lives " + health.healthText.text;
        }
        line += " | shown: " + string.Join(", ", Panels.Where(name => GameObject.Find(name) != null));
        line += " | sounds: " + string.Join(", ", Engine.Played);
        Engine.Played.Clear();
        return line;
    }
}
