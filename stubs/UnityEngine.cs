// A stand-in for the Unity engine: only the members that src/ calls, and the host's frame that runs them.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;
using N = System.Numerics;

namespace UnityEngine
{
    public class SerializeFieldAttribute : System.Attribute { }

    public record struct Vector3(float x, float y, float z)
    {
        public static Vector3 zero = new Vector3(0, 0, 0);
        public static Vector3 up = new Vector3(0, 1, 0);
    }

    public record struct Color(float r, float g, float b, float a)
    {
        public static Color green = new Color(0, 1, 0, 1);
        public static Color red = new Color(1, 0, 0, 1);
    }

    public enum RigidbodyType2D { Dynamic, Static }

    /// <summary>
    /// Fixed at one sixtieth of a second, whereas Unity measures deltaTime afresh each frame.
    /// </summary>
    public static class Time { public static float deltaTime = 1 / 60f; }

    public static class Input
    {
        public static bool mouseDown;
        /// <summary>
        /// Only button 0 can report a press here, and only on a frame where PlayerLoop.Frame was
        /// given a click.
        /// </summary>
        public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
    }

    public class Transform
    {
        public Vector3 position;

        public void Translate(float x, float y, float z) => position = new Vector3(position.x + x, position.y + y, position.z + z);

        public void RotateAround(Vector3 point, Vector3 axis, float degrees)
        {
            var turn = N.Quaternion.CreateFromAxisAngle(N.Vector3.Normalize(new(axis.x, axis.y, axis.z)), degrees * System.MathF.PI / 180);
            var v = N.Vector3.Transform(new(position.x - point.x, position.y - point.y, position.z - point.z), turn);
            position = new Vector3(point.x + v.X, point.y + v.Y, point.z + v.Z);
        }
    }

    public class Object
    {
        public static GameObject Instantiate(GameObject original)
        {
            // The copy keeps the original's name, whereas Unity's Instantiate appends "(Clone)".
            var copy = new GameObject(original.name, original.tag);
            copy.transform.position = original.transform.position;
            foreach (var c in original.components)
            {
                var component = (Component)c.MemberwiseClone();
                component.gameObject = copy;
                copy.components.Add(component);
            }
            return copy;
        }

        /// <summary>
        /// Removes the object at once, whereas Unity delays destruction until after the current
        /// frame's Update loop.
        /// </summary>
        public static void Destroy(GameObject obj) => SceneManager.objects.Remove(obj);
    }

    public class GameObject : Object
    {
        public string name, tag;
        public Transform transform = new();
        public List<Component> components = new();

        public GameObject(string name, string tag = "Untagged")
        {
            this.name = name;
            this.tag = tag;
            SceneManager.objects.Add(this);
        }

        /// <summary>
        /// Searches every object in the list, whereas Unity's Find skips inactive objects.
        /// </summary>
        public static GameObject Find(string name) => SceneManager.objects.Find(o => o.name == name);

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public bool started;
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component { }
    public class Camera : Component { public Color backgroundColor; }
    public class Rigidbody2D : Component { public RigidbodyType2D bodyType; }
    public class CircleCollider2D : Component { public float radius; }
    public class Collision2D { public CircleCollider2D collider; }

    // The player loop: Start on what has not started, then collisions, then Update on what is still in the scene.
    public static class PlayerLoop
    {
        static HashSet<(CircleCollider2D, CircleCollider2D)> touching = new();

        public static void Frame(bool click)
        {
            Input.mouseDown = click;
            var objects = SceneManager.objects.ToList();
            foreach (var c in objects.SelectMany(o => o.components).Where(c => !c.started))
            {
                c.started = true;
                Send(c, "Start");
            }
            var colliders = objects.Select(o => o.GetComponent<CircleCollider2D>()).Where(c => c != null).ToList();
            foreach (var a in colliders)
            {
                foreach (var b in colliders.Where(b => b != a))
                {
                    float dx = a.transform.position.x - b.transform.position.x, dy = a.transform.position.y - b.transform.position.y;
                    if (dx * dx + dy * dy >= (a.radius + b.radius) * (a.radius + b.radius)) touching.Remove((a, b));
                    else if (touching.Add((a, b))) a.gameObject.components.ForEach(c => Send(c, "OnCollisionEnter2D", new Collision2D { collider = b }));
                }
            }
            foreach (var c in objects.SelectMany(o => o.components).ToList())
            {
                if (SceneManager.objects.Contains(c.gameObject)) Send(c, "Update");
            }
        }

        static void Send(Component c, string method, params object[] args)
        {
            c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, args);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component { public string text; }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static List<GameObject> objects = new();
        public static string activeScene;

        public static void LoadScene(string sceneName)
        {
            objects.Clear();
            activeScene = sceneName;
            Scenes.Build(sceneName);
        }
    }
}
