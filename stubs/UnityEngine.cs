// Stand-in for the Unity engine: only what src/Assets and example/ use.
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public enum KeyCode { Escape = 27, Space = 32, A = 97, D = 100, S = 115, W = 119 }

    public class SerializeField : Attribute
    {
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    }

    public struct Quaternion
    {
        public static Quaternion identity;
    }

    public class Transform
    {
        public Vector3 position;
    }

    public class Object
    {
        /// <summary>
        /// Unlike Unity, the copy keeps the prefab's name without "(Clone)", the rotation is
        /// ignored, and Start runs at once inside Instantiate rather than just before the copy's
        /// first Update.
        /// </summary>
        public static GameObject Instantiate(GameObject prefab, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(prefab.name) { tag = prefab.tag };
            copy.transform.position = position;
            foreach(var component in prefab.components){
                var clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            copy.components.ForEach(c => c.call("Start"));
            return copy;
        }

        public static void Destroy(GameObject target) => target.destroyed = true;
    }

    public class GameObject : Object
    {
        public string name, tag;
        public Transform transform = new();
        public List<Component> components = new();
        public bool destroyed;

        public GameObject(string name, bool prefab = false)
        {
            this.name = name;
            if(!prefab){
                SceneManager.objects.Add(this);
            }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public bool CompareTag(string tag) => this.tag == tag;
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        internal void call(string method, params object[] args) => GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, args);
    }

    public class MonoBehaviour : Component
    {
        public void set_field(string name, object value) => GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(this, value);
    }

    public class Collider2D : Component
    {
        public float width, height;
        internal bool touches(Collider2D other) => Math.Abs(transform.position.x - other.transform.position.x) * 2 < width + other.width && Math.Abs(transform.position.y - other.transform.position.y) * 2 < height + other.height;
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public static class Input
    {
        public static KeyCode[] keys;
        public static bool GetKeyDown(KeyCode key) => keys.Contains(key);
    }

    public static class Application
    {
        public static bool quit;
        /// <summary>
        /// Unity ends the player here; this stub only sets a flag, which Play.Main checks after
        /// each frame.
        /// </summary>
        public static void Quit() => quit = true;
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static Dictionary<string, Action> scenes = new();
        public static List<GameObject> objects = new();
        public static string scene, next;
        static HashSet<(Collider2D, Collider2D)> touching = new();

        public static void LoadScene(string name) => next = name;

        static void call_all(string method)
        {
            foreach(var component in objects.ToList().SelectMany(o => o.components)){
                component.call(method);
            }
        }

        public static void frame(float time_step, params KeyCode[] keys)
        {
            if(next != null){
                scene = next;
                next = null;
                objects.Clear();
                scenes[scene]();
                call_all("Start");
            }
            Time.deltaTime = time_step;
            Input.keys = keys;
            call_all("Update");
            var boxes = objects.SelectMany(o => o.components.OfType<Collider2D>()).ToList();
            var now = boxes.SelectMany(a => boxes.Where(b => b != a && a.touches(b)).Select(b => (a, b))).ToHashSet();
            foreach(var (a, b) in now.Except(touching)){
                if(!a.gameObject.destroyed){
                    // Unity sends OnTriggerEnter2D only when a trigger collider and a Rigidbody2D
                    // are involved; this stub sends it to a's components for any new overlap of
                    // two boxes.
                    a.gameObject.components.ForEach(c => c.call("OnTriggerEnter2D", b));
                }
            }
            touching = now;
            objects.RemoveAll(o => o.destroyed);
        }
    }
}
