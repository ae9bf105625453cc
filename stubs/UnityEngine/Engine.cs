// A stand-in for Unity's engine, not Unity: what the Unity player does for the scripts, kept to what
// they need. The host (example/ or a test) lists the build's scenes, loads one, presses keys, sets
// touches and runs frames; this class runs the frame loop (fixed step 0.02 s), a plain box physics
// and the scene loads.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        // The build's scenes in order, each with the code that creates its objects.
        public static readonly List<(string name, Action build)> Scenes = new List<(string name, Action build)>();
        // The names of the AudioSources played, in order; the host reads and clears it.
        public static readonly List<string> Played = new List<string>();

        internal class Pending
        {
            public MonoBehaviour owner;
            public string method;
            public IEnumerator routine;
            public double at;
        }

        internal static List<GameObject> objects = new List<GameObject>();
        internal static readonly List<GameObject> doomed = new List<GameObject>();
        internal static readonly List<Pending> invokes = new List<Pending>();
        static readonly List<Pending> routines = new List<Pending>();
        static HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();
        internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        internal static Touch[] touches = new Touch[0];
        internal static double now;
        internal static int activeScene;
        static bool loading, inFrame;
        static int pendingScene = -1;
        const float Eps = 0.001f;

        // Holds the key down for one frame, and runs it.
        public static void Press(KeyCode key)
        {
            keys.Add(key);
            Frame();
        }

        // Sets the frame's touch, and runs the frame.
        public static void TouchFrame(Touch touch)
        {
            touches = new[] { touch };
            Frame();
        }

        public static void Run(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / 0.02f); i++)
            {
                Frame();
            }
        }

        // Clears the current objects and creates the scene's; asked for during a frame, at its end.
        internal static void Load(int index)
        {
            if (inFrame)
            {
                pendingScene = index;
                return;
            }
            foreach (var o in objects)
            {
                o.destroyed = true;
            }
            objects = new List<GameObject>();
            invokes.Clear();
            routines.Clear();
            doomed.Clear();
            contacts.Clear();
            activeScene = index;
            loading = true;
            Scenes[index].build();
            loading = false;
            WakeAll();
        }

        // Awake for every behaviour that has joined an active object, once; a scene's, once it is built.
        internal static void WakeAll()
        {
            if (loading)
            {
                return;
            }
            foreach (var b in Behaviours().Where(b => !b.awoken && b.gameObject.activeInHierarchy))
            {
                b.awoken = true;
                Call(b, "Awake");
            }
        }

        public static void Frame()
        {
            inFrame = true;
            now += Time.deltaTime;
            foreach (var b in Behaviours())
            {
                if (b.awoken && !b.started && Ready(b))
                {
                    b.started = true;
                    Call(b, "Start");
                }
            }
            Send("FixedUpdate");
            Physics();
            Send("Update");
            foreach (var p in invokes.Where(p => p.at <= now + 1e-6).OrderBy(p => p.at).ToList())
            {
                invokes.Remove(p);
                if (!p.owner.gameObject.destroyed)
                {
                    Call(p.owner, p.method);
                }
            }
            foreach (var p in routines.Where(p => p.at <= now + 1e-6).ToList())
            {
                routines.Remove(p);
                if (!p.owner.gameObject.destroyed && p.owner.gameObject.activeInHierarchy)
                {
                    Step(p);
                }
            }
            foreach (var o in doomed)
            {
                objects.Remove(o);
                o.destroyed = true;
            }
            doomed.Clear();
            keys.Clear();
            touches = new Touch[0];
            inFrame = false;
            if (pendingScene >= 0)
            {
                int index = pendingScene;
                pendingScene = -1;
                Load(index);
            }
        }

        internal static void Step(Pending routine)
        {
            if (routine.routine.MoveNext())
            {
                routine.at = now + ((routine.routine.Current as WaitForSeconds)?.seconds ?? 0);
                routines.Add(routine);
            }
        }

        // Gravity that lands on top of non-trigger boxes, then OnTriggerEnter or OnCollisionEnter once
        // for each pair of boxes that begins to touch.
        static void Physics()
        {
            float dt = Time.deltaTime;
            var active = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).ToList();
            var boxes = active.OfType<Collider>().ToList();
            foreach (var body in active.OfType<Rigidbody>())
            {
                if (body.useGravity)
                {
                    body.velocity.y -= 9.81f * dt;
                }
                Vector3 at = body.transform.position, next = at + body.velocity * dt;
                Collider box = body.GetComponent<Collider>();
                foreach (var under in boxes.Where(c => box != null && !c.isTrigger && c.gameObject != body.gameObject))
                {
                    float top = under.transform.position.y + under.size.y / 2, half = box.size.y / 2;
                    if (at.y - half >= top - Eps && next.y - half < top && Touching(next, box, under, false))
                    {
                        next.y = top + half;
                        body.velocity.y = 0;
                    }
                }
                body.transform.position = next;
            }
            var touchingNow = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < boxes.Count; i++)
            {
                for (int j = i + 1; j < boxes.Count; j++)
                {
                    Collider a = boxes[i], b = boxes[j];
                    if (a.gameObject == b.gameObject || !Touching(a.transform.position, a, b, true))
                    {
                        continue;
                    }
                    touchingNow.Add((a, b));
                    if (contacts.Contains((a, b)))
                    {
                        continue;
                    }
                    bool trigger = a.isTrigger || b.isTrigger;
                    SendTo(a.gameObject, trigger ? "OnTriggerEnter" : "OnCollisionEnter", trigger ? b : new Collision { gameObject = b.gameObject });
                    SendTo(b.gameObject, trigger ? "OnTriggerEnter" : "OnCollisionEnter", trigger ? a : new Collision { gameObject = a.gameObject });
                }
            }
            contacts = touchingNow;
        }

        static bool Touching(Vector3 at, Collider a, Collider b, bool withHeight)
        {
            Vector3 d = at - b.transform.position, reach = (a.size + b.size) * 0.5f;
            return Math.Abs(d.x) <= reach.x + Eps && Math.Abs(d.z) <= reach.z + Eps && (!withHeight || Math.Abs(d.y) <= reach.y + Eps);
        }

        static List<MonoBehaviour> Behaviours()
        {
            return objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
        }

        static bool Ready(MonoBehaviour b)
        {
            return b.enabled && b.gameObject.activeInHierarchy;
        }

        static void Send(string message)
        {
            foreach (var b in Behaviours().Where(b => b.started && Ready(b)))
            {
                Call(b, message);
            }
        }

        static void SendTo(GameObject target, string message, object argument)
        {
            foreach (var b in target.components.OfType<MonoBehaviour>().Where(Ready).ToList())
            {
                Call(b, message, argument);
            }
        }

        // Messages are found by name, private methods too.
        static void Call(MonoBehaviour target, string method, params object[] arguments)
        {
            MethodInfo found = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            found?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, arguments, null);
        }
    }
}
