// A stand-in for Unity's UnityEngine, not Unity: the engine components, input and device services
// that the scripts call. No clips, animations, screen or vibrator stand behind them: each keeps the
// state that its members set and read.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Engine.Played.Add(gameObject.name);
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value)
        {
            bools[name] = value;
        }

        public bool GetBool(string name)
        {
            return bools.TryGetValue(name, out bool value) && value;
        }
    }

    public class Animation : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool useGravity = true;
    }

    // A box of the given size around its transform's position.
    public class Collider : Component
    {
        public Vector3 size = new Vector3(1, 1, 1);
        public bool isTrigger;
    }

    public class Collision
    {
        public GameObject gameObject;
    }

    public enum KeyCode
    {
        UpArrow,
        LeftArrow,
        RightArrow,
        Escape
    }

    public enum TouchPhase
    {
        Began,
        Moved,
        Ended
    }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    // What the host holds down or touches in this frame (Engine.Press, Engine.TouchFrame).
    public static class Input
    {
        public static Touch[] touches
        {
            get { return Engine.touches; }
        }

        public static bool GetKey(KeyCode key)
        {
            return Engine.keys.Contains(key);
        }

        // Held for one frame only, so down in the frame of the press.
        public static bool GetKeyDown(KeyCode key)
        {
            return Engine.keys.Contains(key);
        }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Screen
    {
        public static int sleepTimeout;
    }

    public static class Handheld
    {
        // No device here to vibrate.
        public static void Vibrate()
        {
        }
    }

    // Kept in memory.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static float GetFloat(string key)
        {
            return values.TryGetValue(key, out object value) ? (float)value : 0f;
        }

        public static void SetFloat(string key, float value)
        {
            values[key] = value;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static void DeleteAll()
        {
            values.Clear();
        }
    }
}
