// Stand-in for the Unity engine, a host not rebuilt here: the members the scripts call, a scene
// run frame by frame through Host, and the Android activity as a log of its calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
#pragma warning disable 660, 661

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        // Takes a GameObject out of the scene at once and calls OnDestroy on its scripts.
        public static void Destroy(Object obj) { ((GameObject)obj).Remove(true); }

        public static void DestroyImmediate(Object obj) { Destroy(obj); }

        /// <summary>
        /// Does nothing in this stub; Unity keeps the target alive when another scene loads, and
        /// this stub loads no scenes.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) { }

        // As in Unity, a destroyed object equals null.
        public static bool operator ==(Object a, Object b) { return ReferenceEquals(a, b) || (Dead(a) && Dead(b)); }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        static bool Dead(Object obj) { return ReferenceEquals(obj, null) || obj.destroyed; }
    }

    public class GameObject : Object
    {
        internal static List<GameObject> scene = new List<GameObject>();
        List<Component> components = new List<Component>();
        public Transform transform;
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        public bool activeSelf { get { return active; } }

        // Activating runs Awake on the scripts that were added while the object was inactive.
        public void SetActive(bool value)
        {
            active = value;
            // Unlike Unity, no OnEnable or OnDisable is sent here; only a pending Awake runs.
            foreach (MonoBehaviour behaviour in Behaviours()) behaviour.Wake();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.name = name;
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour) (component as MonoBehaviour).Wake();
            return component;
        }

        public T GetComponent<T>() where T : Component { return (T)components.Find(c => c is T); }

        public Component[] GetComponents(Type type) { return components.FindAll(type.IsInstanceOfType).ToArray(); }

        public void SendMessage(string methodName, object value)
        {
            // A method that no script has is skipped silently here; Unity's SendMessage by default
            // logs an error when nothing receives it.
            foreach (MonoBehaviour behaviour in Behaviours()) behaviour.Send(methodName, value);
        }

        internal List<MonoBehaviour> Behaviours() { return components.OfType<MonoBehaviour>().ToList(); }

        internal void Remove(bool notify)
        {
            destroyed = true;
            scene.Remove(this);
            foreach (Component component in components)
            {
                component.destroyed = true;
                if (notify && component is MonoBehaviour) (component as MonoBehaviour).Send("OnDestroy");
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform { get { return gameObject.transform; } }
        public Camera camera { get { return gameObject.GetComponent<Camera>(); } }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        bool awoken;
        bool started;
        List<IEnumerator> coroutines = new List<IEnumerator>();
        List<KeyValuePair<float, string>> invokes = new List<KeyValuePair<float, string>>();

        // Runs the routine to its first yield; each later frame resumes it once.
        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext()) coroutines.Add(routine);
        }

        public void Invoke(string methodName, float time) { invokes.Add(new KeyValuePair<float, string>(Host.time + time, methodName)); }

        internal void Wake()
        {
            if (!awoken && gameObject.activeSelf)
            {
                awoken = true;
                Send("Awake");
            }
        }

        // A frame's first pass: due coroutines and Invoke calls, then Start if it has not run.
        internal void Step()
        {
            // The yielded value is ignored, so every yield waits exactly one frame; in Unity a
            // yielded wait object such as WaitForSeconds holds the routine longer.
            coroutines.RemoveAll(routine => !routine.MoveNext());
            foreach (KeyValuePair<float, string> call in invokes.FindAll(c => c.Key <= Host.time))
            {
                invokes.Remove(call);
                Send(call.Value);
            }
            if (!started)
            {
                started = true;
                Send("Start");
            }
        }

        // Reaches private methods by name, as Unity's messages do.
        internal void Send(string methodName, params object[] args)
        {
            MethodInfo method = GetType().GetMethod(methodName,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null) method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }

    // The engine's loop, run by the example and the tests.
    public static class Host
    {
        internal static float time;

        // One frame of the given length, scaled by Time.timeScale.
        public static void Frame(float seconds)
        {
            time += seconds * Time.timeScale;
            Each(b => b.Step());
            Each(b => b.Send("Update"));
            Each(b => b.Send("LateUpdate"));
        }

        // A fresh start: an empty scene, nothing saved, the engine's settings as at launch.
        public static void Reset()
        {
            foreach (GameObject go in GameObject.scene.ToArray()) go.Remove(false);
            PlayerPrefs.values.Clear();
            AndroidJavaObject.calls.Clear();
            Application.platform = RuntimePlatform.WindowsEditor;
            Time.timeScale = 1f;
            AudioListener.volume = 1f;
            time = 0f;
        }

        static void Each(Action<MonoBehaviour> action)
        {
            foreach (GameObject go in GameObject.scene.ToArray())
            {
                foreach (MonoBehaviour behaviour in go.Behaviours())
                {
                    if (go.activeSelf && behaviour.enabled && !behaviour.destroyed) action(behaviour);
                }
            }
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localPosition;
    }

    public class Camera : Behaviour
    {
        public static Camera main;
        public Rect rect = new Rect(0f, 0f, 1f, 1f);
        public float orthographicSize = 5f;

        // Orthographic over the whole screen: orthographicSize world units from its centre to its top edge.
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            float scale = Screen.height / 2f / orthographicSize;
            Vector3 centre = transform.position;
            return new Vector3(Screen.width / 2f + (position.x - centre.x) * scale,
                Screen.height / 2f + (position.y - centre.y) * scale, position.z - centre.z);
        }
    }

    public class BoxCollider : Behaviour { }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

        public static bool operator ==(Rect a, Rect b) { return a.Equals(b); }
        public static bool operator !=(Rect a, Rect b) { return !a.Equals(b); }
    }

    /// <summary>
    /// Writable fields with a fixed start size in this stub; in Unity these are read-only
    /// properties giving the real screen's size.
    /// </summary>
    public static class Screen { public static int width = 1280, height = 720; }
    public static class Time { public static float timeScale = 1f; }
    public static class AudioListener { public static float volume = 1f; }

    public static class PlayerPrefs
    {
        internal static Dictionary<string, int> values = new Dictionary<string, int>();

        /// <summary>
        /// Values live only in memory for this process, while Unity's PlayerPrefs keep them between
        /// runs.
        /// </summary>
        public static int GetInt(string key, int defaultValue) { int value; return values.TryGetValue(key, out value) ? value : defaultValue; }
        public static void SetInt(string key, int value) { values[key] = value; }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        public static int Range(int min, int max) { return random.Next(min, max); }
    }

    public enum RuntimePlatform { WindowsEditor, Android }
    public static class Application { public static RuntimePlatform platform; }

    public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
    public class ExecuteInEditMode : Attribute { }
    public class RequireComponent : Attribute { public RequireComponent(Type type) { } }
    public class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }

    // The Android activity, a device that is not rebuilt here: it logs each call and keeps it in calls, and answers nothing.
    public class AndroidJavaObject : IDisposable
    {
        public static readonly List<string> calls = new List<string>();

        public void Call(string methodName, params object[] args)
        {
            string call = methodName + "(" + string.Join(", ", args) + ")";
            Debug.Log("activity " + call);
            calls.Add(call);
        }

        /// <summary>
        /// Does nothing here; in Unity disposing releases the underlying Java reference.
        /// </summary>
        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) { }

        /// <summary>
        /// The field name is ignored and a new logging object returned; Unity reads the named
        /// static Java field.
        /// </summary>
        public FieldType GetStatic<FieldType>(string fieldName) { return (FieldType)(object)new AndroidJavaObject(); }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        UnityAction listeners;

        public void AddListener(UnityAction call) { listeners += call; }

        public void Invoke()
        {
            if (listeners != null) listeners();
        }
    }
}

namespace UnityEngine.UI
{
    public class Button : Behaviour
    {
        public Events.UnityEvent onClick = new Events.UnityEvent();
    }
}
