// A stand-in for Unity's UI, scene and ad modules, not Unity: what the scripts call of them.
using System;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }

    public class Image : Behaviour
    {
        public Color color;
    }

    public class Button : Behaviour
    {
        // The OnClick list that the scene wires; the host calls it for a click.
        public Action onClick;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
        public int buildIndex;
    }

    // Loads from the host's list of the build's scenes (Engine.Scenes).
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            Engine.Load(Engine.Scenes.FindIndex(s => s.name == sceneName));
        }

        public static void LoadScene(int sceneBuildIndex)
        {
            Engine.Load(sceneBuildIndex);
        }

        public static Scene GetActiveScene()
        {
            return new Scene { name = Engine.Scenes[Engine.activeScene].name, buildIndex = Engine.activeScene };
        }
    }
}

namespace UnityEngine.Advertisements
{
    // The ad service: the scripts only import its namespace, and no ad is shown here.
    public static class Advertisement
    {
    }
}
