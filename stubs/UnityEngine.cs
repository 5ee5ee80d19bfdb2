// Stand-in for the Unity engine, which is a host program and is not rebuilt here: the members that
// the scripts in src/ call, each working plainly (no physics, rendering or sound output), and the
// few that the host's part (the example and the tests) needs to drive the scripts and read what
// reached the host. The phone's Java side behind AndroidJavaClass and AndroidJavaObject is a
// stand-in too: it keeps and prints each call and answers nothing for itself.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject kept = target as GameObject ?? ((Component)target).gameObject;
            kept.keptOnLoad = true;
        }

        // Runs a method by name, public or not, as Unity runs its messages and Invokes.
        internal static void Run(object target, string methodName, object value)
        {
            MethodInfo method = target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null)
                method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new[] { value }, null);
        }
    }

    public sealed class GameObject : Object
    {
        // The objects of the open scene, with those kept through scene loads.
        internal static readonly List<GameObject> scene = new List<GameObject>();
        readonly List<Component> components = new List<Component>();
        internal bool keptOnLoad;

        public string tag = "Untagged";
        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public static GameObject Find(string name) => scene.FirstOrDefault(g => g.activeInHierarchy && g.name == name);

        public static GameObject FindWithTag(string tag) => scene.FirstOrDefault(g => g.activeInHierarchy && g.tag == tag);

        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component component in components.ToArray())
                Run(component, methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 eulerAngles;

        public Quaternion rotation
        {
            get => Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z);
            set => eulerAngles = value.eulerAngles;
        }
    }

    public class RectTransform : Transform
    {
        public Vector3 localPosition;
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public static void print(object message) => Debug.Log(message);

        public void Invoke(string methodName, float time) => Time.pending.Add((Time.time + time, this, methodName));
    }

    public class Collider : Component
    {
    }

    public class AudioClip : Object
    {
    }

    public class Sprite : Object
    {
    }

    public class AudioSource : Behaviour
    {
        // What the host's part hears: every clip played, in order.
        public readonly List<AudioClip> played = new List<AudioClip>();

        public void PlayOneShot(AudioClip clip, float volumeScale = 1f) => played.Add(clip);
    }

    public static class AudioListener
    {
        public static float volume = 1f;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute
    {
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static float Distance(Vector3 a, Vector3 b) =>
            MathF.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));

        public override string ToString() => $"({x}, {y}, {z})";
    }

    // Holds the Euler angles it was made from; no rotation maths is needed here.
    public struct Quaternion
    {
        public Vector3 eulerAngles;

        public static Quaternion Euler(float x, float y, float z) => new Quaternion { eulerAngles = new Vector3(x, y, z) };
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

        public static int GetInt(string key) => prefs.TryGetValue(key, out object value) && value is int i ? i : 0;
        public static void SetInt(string key, int value) => prefs[key] = value;
        public static string GetString(string key) => prefs.TryGetValue(key, out object value) && value is string s ? s : string.Empty;
        public static void SetString(string key, string value) => prefs[key] = value;
        public static bool HasKey(string key) => prefs.ContainsKey(key);
        public static void DeleteAll() => prefs.Clear();
    }

    public static class Application
    {
        public static string loadedLevelName { get; private set; } = string.Empty;
        // Set when the game asks to quit.
        public static bool quitAsked;

        // Ends the open scene's objects, and their pending Invokes, but those kept with
        // DontDestroyOnLoad; the host's part then makes the next scene's objects.
        public static void LoadLevel(string name)
        {
            Debug.Log("LoadLevel: " + name);
            loadedLevelName = name;
            GameObject.scene.RemoveAll(g => !g.keptOnLoad);
            Time.pending.RemoveAll(p => !p.target.gameObject.keptOnLoad);
        }

        public static void Quit() => quitAsked = true;
    }

    public enum KeyCode
    {
        None,
        Escape
    }

    public static class Input
    {
        static KeyCode down;

        public static bool GetKeyDown(KeyCode key) => key != KeyCode.None && key == down;

        // The host's part holds a key down for one frame: the Update of the object given.
        public static void Press(KeyCode key, GameObject frame)
        {
            down = key;
            try
            {
                frame.SendMessage("Update");
            }
            finally
            {
                down = KeyCode.None;
            }
        }
    }

    public static class Time
    {
        public static float timeScale = 1f;
        public static float time { get; private set; }
        internal static readonly List<(float due, MonoBehaviour target, string method)> pending = new List<(float, MonoBehaviour, string)>();

        // The host's part lets seconds pass, scaled by timeScale, and each Invoke then due runs.
        public static void Pass(float seconds)
        {
            time += seconds * timeScale;
            foreach (var invoke in pending.Where(p => p.due <= time).OrderBy(p => p.due).ToList())
                if (pending.Remove(invoke))
                    Object.Run(invoke.target, invoke.method, null);
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public class AndroidJavaObject
    {
        // Every call that reached the phone's Java side, as "class.method(arguments)".
        public static readonly List<string> calls = new List<string>();
        readonly string className;

        public AndroidJavaObject(string className)
        {
            this.className = className;
        }

        public void Call(string methodName, params object[] args) => Record(methodName, args);

        public ReturnType CallStatic<ReturnType>(string methodName, params object[] args)
        {
            Record(methodName, args);
            return JavaObject<ReturnType>(methodName);
        }

        public FieldType GetStatic<FieldType>(string fieldName) => JavaObject<FieldType>(fieldName);

        void Record(string methodName, object[] args)
        {
            string call = className + "." + methodName + "(" + string.Join(", ", args) + ")";
            calls.Add(call);
            Debug.Log("Java: " + call);
        }

        // Nothing answers on the Java side: a Java object asked for is one of that type, named
        // after where it came from; any other value is the type's default.
        T JavaObject<T>(string member) =>
            typeof(AndroidJavaObject).IsAssignableFrom(typeof(T)) ? (T)Activator.CreateInstance(typeof(T), className + "." + member) : default;
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }
    }
}

namespace UnityEngine.SceneManagement
{
}
