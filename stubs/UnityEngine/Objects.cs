// A stand-in for Unity's UnityEngine, not Unity: the objects, components and behaviours that the
// scripts call, kept plain. Engine.cs drives them as Unity's player loop would.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        // Clones a GameObject with its transform and components; public fields are copied, and the
        // ones that point into the original object point into the clone, as Unity copies them.
        public static GameObject Instantiate(GameObject original)
        {
            var clone = new GameObject(original.name + "(Clone)");
            clone.tag = original.tag;
            clone.active = original.active;
            clone.transform.position = original.transform.position;
            clone.transform.rotation = original.transform.rotation;
            clone.transform.localScale = original.transform.localScale;
            clone.transform.parent = original.transform.parent;
            var map = new Dictionary<object, object> { [original] = clone, [original.transform] = clone.transform };
            foreach (var part in original.components.Skip(1))
            {
                var copy = (Component)System.Activator.CreateInstance(part.GetType());
                copy.gameObject = clone;
                clone.components.Add(copy);
                map[part] = copy;
            }
            foreach (var part in original.components.Skip(1))
            {
                foreach (var field in part.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    object value = field.GetValue(part);
                    field.SetValue(map[part], value != null && map.ContainsKey(value) ? map[value] : value);
                }
            }
            Engine.WakeAll();
            return clone;
        }

        // Takes the object out at the end of the frame.
        public static void Destroy(GameObject obj)
        {
            Engine.doomed.Add(obj);
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<T>().FirstOrDefault();
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true;
        internal bool destroyed;

        // Created into the current scene.
        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public Transform transform
        {
            get { return (Transform)components[0]; }
        }

        public bool activeSelf
        {
            get { return active; }
        }

        public bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            active = value;
            Engine.WakeAll();
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var part = new T();
            part.gameObject = this;
            components.Add(part);
            Engine.WakeAll();
            return part;
        }

        // Active objects only, as Unity's Find.
        public static GameObject Find(string name)
        {
            return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Engine.objects.Where(o => o.tag == tag && o.activeInHierarchy).ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public string tag
        {
            get { return gameObject.tag; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Transform parent;

        public Vector3 forward
        {
            get { return rotation * Vector3.forward; }
        }

        // Moves along the object's own axes, as Unity's Space.Self.
        public void Translate(Vector3 translation)
        {
            position += rotation * translation;
        }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        // Calls the named method, private ones too, that many scaled seconds later.
        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add(new Engine.Pending { owner = this, method = methodName, at = Engine.now + time });
        }

        // Runs the iterator up to its first yield now, then on from each WaitForSeconds when it is due.
        public void StartCoroutine(IEnumerator routine)
        {
            Engine.Step(new Engine.Pending { owner = this, routine = routine });
        }
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
