// Stand-in for the Unity engine: only the members the scripts and the start call. Scenes, frames and input
// are the start's (example/); this keeps the objects and sends Awake, OnEnable, OnDisable and OnDestroy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        public bool dontDestroyOnLoad;
        internal bool destroyed;
        public static implicit operator bool(Object o) => !ReferenceEquals(o, null) && !o.destroyed;
        public static bool operator ==(Object a, Object b) => ReferenceEquals(a ? a : null, b ? b : null);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object o) => base.Equals(o);
        public override int GetHashCode() => base.GetHashCode();
        public static void DontDestroyOnLoad(Object o) => o.dontDestroyOnLoad = true;
        public static T FindObjectOfType<T>() => GameObject.all.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().FirstOrDefault();

        /// <summary>
        /// Destroys at once, deactivating the object, calling OnDestroy and removing it and its
        /// children from the list; Unity defers destruction to the end of the frame. Anything but a
        /// GameObject is ignored here, while Unity also destroys components.
        /// </summary>
        public static void Destroy(Object o)
        {
            if (!(o is GameObject g) || !g) return;
            g.SetActive(false);
            foreach (var c in g.components.OfType<MonoBehaviour>()) c.Call("OnDestroy");
            foreach (var child in g.children) Destroy(child);
            foreach (var c in g.components) c.destroyed = true;
            g.destroyed = true;
            GameObject.all.Remove(g);
        }
    }

    public class GameObject : Object
    {
        public static List<GameObject> all = new List<GameObject>();
        public List<Component> components = new List<Component>();
        public Transform transform;
        public string tag = "Untagged";
        public bool activeSelf = true;
        public GameObject(string name) { this.name = name; all.Add(this); components.Add(transform = new Transform { gameObject = this }); }
        public bool activeInHierarchy => activeSelf && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);
        public GameObject[] children => all.Where(g => ReferenceEquals(g.transform.parent, transform)).ToArray();
        public static GameObject Find(string name) => all.Find(g => g.name == name && g.activeInHierarchy);
        public bool CompareTag(string t) => tag == t;
        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            if (activeInHierarchy) c.Activate(true);
            return c;
        }

        public T GetComponentInChildren<T>()
        {
            if (!activeInHierarchy) return default;
            var own = GetComponent<T>();
            return own != null ? own : children.Select(g => g.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);
        }

        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            activeSelf = value;
            if (was != activeInHierarchy) Propagate(value);
        }

        void Propagate(bool on)
        {
            foreach (var c in components.ToArray()) c.Activate(on);
            foreach (var child in children) if (child.activeSelf) child.Propagate(on);
        }

        /// <summary>
        /// Invokes the first matching method on every component even when the object is inactive,
        /// and does nothing when none matches; Unity sends no messages to inactive objects and by
        /// default logs an error for a message with no receiver.
        /// </summary>
        public void SendMessage(string method, object value = null)
        {
            foreach (var c in components.ToArray())
            {
                var m = c.GetType().GetMethods(Component.Any).FirstOrDefault(m => m.Name == method &&
                    (m.GetParameters().Length == 0 || m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType.IsInstanceOfType(value)));
                m?.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
            }
        }
    }

    public class Component : Object
    {
        public const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        internal virtual void Activate(bool on) { }
    }

    public class Behaviour : Component { public bool enabled = true; }

    public class MonoBehaviour : Behaviour
    {
        public List<IEnumerator> coroutines = new List<IEnumerator>();
        public bool started;
        bool awake;

        public object Call(string method) => GetType().GetMethod(method, Any, Type.EmptyTypes)?.Invoke(this, null);

        internal override void Activate(bool on)
        {
            if (on && !awake) { awake = true; Call("Awake"); }
            if (enabled) Call(on ? "OnEnable" : "OnDisable");
        }

        public void StartCoroutine(string method)
        {
            var routine = Run((IEnumerator)Call(method));
            if (routine.MoveNext()) coroutines.Add(routine);
        }

        static IEnumerator Run(IEnumerator routine)
        {
            while (routine.MoveNext())
            {
                float wait = (routine.Current as WaitForSeconds)?.seconds ?? 0;
                do yield return null; while ((wait -= Time.deltaTime) > 0.001f);
            }
        }
    }

    public class Transform : Component
    {
        public Transform parent;
        public Vector3 localPosition;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 forward => rotation * Vector3.forward;
        public Vector3 position
        {
            // World position is the parent's position plus the local offset; parent rotation and
            // scale are ignored, unlike Unity.
            get => parent is null ? localPosition : parent.position + localPosition;
            set => localPosition = parent is null ? value : value - parent.position;
        }
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public static readonly Vector3 zero = new Vector3(0, 0, 0), forward = new Vector3(0, 0, 1);
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
        public static Vector3 operator *(Vector3 a, float f) => new Vector3(a.x * f, a.y * f, a.z * f);
        public static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
        public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
        public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public static readonly Quaternion identity = new Quaternion { w = 1 };

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            var u = new Vector3(q.x, q.y, q.z);
            var t = Vector3.Cross(u, v) * 2;
            return v + t * q.w + Vector3.Cross(u, t);
        }
    }

    public static class Mathf
    {
        public static float Floor(float f) => (float)Math.Floor(f);
        public static float Max(float a, float b) => Math.Max(a, b);
        public static float Min(float a, float b) => Math.Min(a, b);
        /// <summary>
        /// Math.Clamp throws when min exceeds max; Unity's Mathf.Clamp does not.
        /// </summary>
        public static float Clamp(float f, float min, float max) => Math.Clamp(f, min, max);
    }

    /// <summary>
    /// deltaTime stays 0.02 whatever timeScale is, while Unity scales deltaTime by timeScale.
    /// </summary>
    public static class Time { public static float deltaTime = 0.02f, timeScale = 1f; }

    public enum DeviceOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, FaceUp, FaceDown }

    public static class Input
    {
        public static Vector3 acceleration;
        public static DeviceOrientation deviceOrientation;
    }

    public static class Debug
    {
        public static void LogError(object message) => Console.WriteLine(message);
    }

    public class AsyncOperation { }

    public class WaitForSeconds
    {
        public float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Resources { public static AsyncOperation UnloadUnusedAssets() => new AsyncOperation(); }

    public static class Application
    {
        public static string loadedLevelName;

        /// <summary>
        /// The level counts as loaded at once; in Unity the load completes over later frames.
        /// </summary>
        public static AsyncOperation LoadLevelAsync(string level)
        {
            loadedLevelName = level;
            return new AsyncOperation();
        }
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public float volume = 1f;
        public bool mute;
        public void PlayOneShot(AudioClip clip) { }
    }

    public static class AudioListener { public static float volume = 1f; }

    public class Collider : Component { public bool enabled = true; }
    public class BoxCollider : Collider { }
    public class Rigidbody : Component { public Vector3 velocity; }

    public class Camera : Behaviour
    {
        public static Camera main => GameObject.all.Find(g => g.activeInHierarchy && g.CompareTag("MainCamera"))?.GetComponent<Camera>();
    }

    public static class PlayerPrefs
    {
        const string file = "PlayerPrefs.txt";
        static readonly Dictionary<string, int> prefs = File.Exists(file)
            ? File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new Dictionary<string, int>();
        public static int GetInt(string key, int defaultValue) => prefs.TryGetValue(key, out var v) ? v : defaultValue;
        public static void SetInt(string key, int value) => prefs[key] = value;
        public static void Save() => File.WriteAllLines(file, prefs.Select(p => p.Key + "=" + p.Value));
        public static void DeleteAll() { prefs.Clear(); Save(); }
    }
}
