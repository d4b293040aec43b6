// Stand-in for the Unity engine, not the engine: the members that the scripts call, and the engine's
// part of running them (Awake, Start, Update, mouse messages). It draws nothing.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    }

    // A blank placeholder: the name is all it holds.
    public class Sprite
    {
        public string name;
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        internal Component Copy() => (Component)MemberwiseClone();
    }

    public class Transform : Component
    {
        public Transform parent;
        public Vector3 localScale = new Vector3(1, 1, 1);
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    public class MonoBehaviour : Component
    {
        // Copies the original and its children under the parent; references into the copied hierarchy follow the copy.
        public static GameObject Instantiate(GameObject original, Transform parent, bool instantiateInWorldSpace)
        {
            Dictionary<object, object> copies = new Dictionary<object, object>();
            GameObject copy = Engine.Copy(original, parent, copies);
            copy.active = true;
            foreach (Component component in copies.Values.OfType<Component>())
            {
                foreach (FieldInfo field in component.GetType().GetFields(Engine.Members))
                {
                    if (field.GetValue(component) is object value && copies.TryGetValue(value, out object target))
                    {
                        field.SetValue(component, target);
                    }
                }
            }
            Engine.Wake(copies.Values.OfType<GameObject>());
            return copy;
        }
    }

    public class GameObject
    {
        public string name, tag;
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true;

        public GameObject(string name)
        {
            // The tag starts as null here, whereas Unity gives a new object "Untagged".
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value) => active = value;

        public T AddComponent<T>() where T : Component, new() => (T)Add(new T());

        internal Component Add(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            // Any tag string is accepted here and simply matches nothing if unused, whereas Unity
            // throws for a tag not defined in its tag list.
            return Engine.objects.Where(o => o.tag == tag && o.activeInHierarchy).ToArray();
        }
    }

    // The engine's own part: the scene, its frames and the mouse messages.
    public static class Engine
    {
        internal const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly HashSet<Component> awake = new HashSet<Component>(), started = new HashSet<Component>();

        public static void NewScene()
        {
            objects.Clear();
            awake.Clear();
            started.Clear();
        }

        // Awake and Start where not yet called, then Update, on every active script.
        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Wake(objects);
            List<MonoBehaviour> scripts = Scripts(objects);
            foreach (MonoBehaviour script in scripts.Where(s => started.Add(s)))
            {
                Call(script, "Start");
            }
            foreach (MonoBehaviour script in scripts)
            {
                Call(script, "Update");
            }
        }

        // OnMouseOver, OnMouseExit or OnMouseDown to the scripts of the object under the mouse.
        public static void Mouse(GameObject target, string message)
        {
            foreach (MonoBehaviour script in Scripts(new[] { target }))
            {
                Call(script, message);
            }
        }

        internal static GameObject Copy(GameObject original, Transform parent, Dictionary<object, object> copies)
        {
            GameObject copy = new GameObject(original.name) { tag = original.tag, active = original.active };
            copy.transform.parent = parent;
            copy.transform.localScale = original.transform.localScale;
            copies[original] = copy;
            copies[original.transform] = copy.transform;
            foreach (Component component in original.components.Skip(1))
            {
                copies[component] = copy.Add(component.Copy());
            }
            foreach (GameObject child in objects.Where(o => o.transform.parent == original.transform).ToList())
            {
                Copy(child, copy.transform, copies);
            }
            return copy;
        }

        static List<MonoBehaviour> Scripts(IEnumerable<GameObject> scope)
        {
            return scope.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
        }

        internal static void Wake(IEnumerable<GameObject> scope)
        {
            foreach (MonoBehaviour script in Scripts(scope).Where(s => awake.Add(s)))
            {
                Call(script, "Awake");
            }
        }

        static void Call(MonoBehaviour script, string method)
        {
            script.GetType().GetMethod(method, Members)?.Invoke(script, null);
        }
    }
}
