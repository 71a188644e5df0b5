// Stand-in for the Unity engine: only the members src/ calls, a frame loop and plain rolling physics.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero => new Vector3(0, 0, 0);
        /// <summary>
        /// Compares exactly, unlike Unity's operator, which treats vectors within a small distance
        /// of each other as equal.
        /// </summary>
        public static bool operator ==(Vector3 a, Vector3 b) => a.x == b.x && a.y == b.y && a.z == b.z;
        public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
        public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
    }

    // Holds the Euler angles it was made from.
    public struct Quaternion
    {
        public Vector3 euler;
        public static Quaternion Euler(float x, float y, float z) => new Quaternion { euler = new Vector3(x, y, z) };
    }

    public static class Mathf
    {
        public const float Deg2Rad = (float)System.Math.PI / 180;
        public static float Sin(float a) => (float)System.Math.Sin(a);
        public static float Cos(float a) => (float)System.Math.Cos(a);
        public static float Pow(float a, float b) => (float)System.Math.Pow(a, b);
        public static float Sqrt(float a) => (float)System.Math.Sqrt(a);
    }

    public class Object
    {
        /// <summary>
        /// Removes the object at once and ignores anything that is not a GameObject, unlike Unity,
        /// which delays destruction until after the current frame's updates and can also destroy
        /// components.
        /// </summary>
        public static void Destroy(Object o) => Engine.objects.Remove(o as GameObject);
    }

    public class GameObject : Object
    {
        internal List<Component> parts = new List<Component>();
        public Transform transform;
        public GameObject() { transform = AddComponent<Transform>(); Engine.objects.Add(this); }
        public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; parts.Add(c); return c; }
        public T GetComponent<T>() => parts.OfType<T>().FirstOrDefault();
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component { internal bool started; }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;
        static float Mod(float a) => (a % 360 + 360) % 360;
        // Read back as the engine does, with x within -90..90.
        public Vector3 localEulerAngles
        {
            get
            {
                var e = rotation.euler;
                float x = Mod(e.x);
                if (x > 90 && x < 270) { x = 180 - x; e.y += 180; e.z += 180; }
                return new Vector3(Mod(x), Mod(e.y), Mod(e.z));
            }
        }
    }

    // Mass 1, steps of 0.02 s; rolling friction takes 20 off the speed each step.
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public Vector3 position => transform.position;
        public void AddForce(float x, float y, float z) =>
            velocity = new Vector3(velocity.x + x * .02f, velocity.y + y * .02f, velocity.z + z * .02f);
        /// <summary>
        /// Moves with no gravity, unlike a default Unity Rigidbody, which falls.
        /// </summary>
        internal void Move()
        {
            var v = velocity;
            transform.position = new Vector3(position.x + v.x * .02f, position.y + v.y * .02f, position.z + v.z * .02f);
            float s = Mathf.Sqrt(v.x * v.x + v.y * v.y + v.z * v.z), k = s > 20 ? 1 - 20 / s : 0;
            velocity = new Vector3(v.x * k, v.y * k, v.z * k);
        }
    }

    public class Renderer : Component { public bool enabled = true; }

    public static class Input
    {
        public static Dictionary<string, float> axes = new Dictionary<string, float>();
        public static float GetAxis(string name) => axes.TryGetValue(name, out var v) ? v : 0;
    }

    public static class Application
    {
        public static bool quit;
        public static void Quit() => quit = true;
    }

    // The player loop: Start once on each new script, the physics step, then Update.
    public static class Engine
    {
        public static List<GameObject> objects = new List<GameObject>();
        static void Call(MonoBehaviour m, string name) =>
            m.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(m, null);

        public static void Frame()
        {
            var scene = objects.ToArray();
            foreach (var m in scene.SelectMany(g => g.parts.ToArray()).OfType<MonoBehaviour>())
                if (!m.started) { m.started = true; Call(m, "Start"); }
            foreach (var g in scene) g.GetComponent<Rigidbody>()?.Move();
            foreach (var g in scene)
                foreach (var m in g.parts.OfType<MonoBehaviour>().ToArray()) if (objects.Contains(g)) Call(m, "Update");
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene { public int buildIndex; }

    public static class SceneManager
    {
        static int active;
        public static Scene GetActiveScene() => new Scene { buildIndex = active };
        /// <summary>
        /// Loads at once and only clears the object list, unlike Unity, which finishes the load in
        /// the next frame.
        /// </summary>
        public static void LoadScene(int index) { active = index; Engine.objects.Clear(); }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component { public string text; }
    public class Button : Component { public bool interactable = true; }
}
