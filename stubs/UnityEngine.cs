// Stand-in for Unity's object tree and components (GameObject, Transform, MonoBehaviour, renderers, colliders, audio), written from how the game's scripts use them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            // Works only when the original is a GameObject; Unity also accepts a component and
            // returns the clone's matching component.
            GameObject copy = Engine.Copy(original as GameObject);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy as T;
        }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }

        /// <summary>
        /// Only GameObjects are destroyed, and a component passed here is ignored, where Unity
        /// removes it from its object.
        /// </summary>
        public static void Destroy(Object obj, float t)
        {
            GameObject target = obj as GameObject;
            if (target != null) { Engine.DestroyLater(target, t); }
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool destroyed;
        bool active = true;
        string ownName;

        public GameObject(string name)
        {
            ownName = name;
            transform = new Transform();
            transform.gameObject = this;
            Engine.roots.Add(this);
        }

        public override string name { get { return ownName; } set { ownName = value; } }
        public string tag { get; set; } = "Untagged";
        public Transform transform { get; internal set; }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy
        {
            get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        /// <summary>
        /// Only flips the flag; no OnEnable or OnDisable is sent, as Unity would send.
        /// </summary>
        public void SetActive(bool value) { active = value; }

        public T GetComponent<T>() where T : class
        {
            foreach (Component c in components) { if (c is T) { return c as T; } }
            Type type = typeof(T);
            // A missing engine component that is not a script is added and returned, where Unity
            // returns null.
            if (type.Assembly == typeof(GameObject).Assembly && !type.IsAbstract && !typeof(MonoBehaviour).IsAssignableFrom(type) && typeof(Component).IsAssignableFrom(type))
            {
                return AddComponent(type) as T;
            }
            return null;
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public static GameObject Find(string name)
        {
            string[] path = name.Trim('/').Split('/');
            foreach (GameObject root in Engine.roots.ToArray())
            {
                GameObject found = Search(root, path[0]);
                if (found == null) { continue; }
                for (int i = 1; i < path.Length && found != null; i++)
                {
                    Transform child = found.transform.Child(path[i]);
                    found = child == null ? null : child.gameObject;
                }
                if (found != null && found.activeInHierarchy) { return found; }
            }
            return null;
        }

        static GameObject Search(GameObject obj, string name)
        {
            if (!obj.activeInHierarchy) { return null; }
            if (obj.name == name) { return obj; }
            foreach (Transform child in obj.transform.children)
            {
                GameObject found = Search(child.gameObject, name);
                if (found != null) { return found; }
            }
            return null;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } }
        public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
    }

    public class Transform : Component, IEnumerable
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);
        public Quaternion rotation = Quaternion.identity;

        public Transform parent { get { return parentTransform; } }

        public Vector3 position
        {
            // World position here is the parent's position plus the local offset, ignoring the
            // parent rotation and scale that Unity applies.
            get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
        }

        public void SetParent(Transform p, bool worldPositionStays)
        {
            Vector3 world = position;
            if (parentTransform != null) { parentTransform.children.Remove(this); } else { Engine.roots.Remove(gameObject); }
            parentTransform = p;
            if (p != null) { p.children.Add(this); } else { Engine.roots.Add(gameObject); }
            if (worldPositionStays) { position = world; }
        }

        public Transform Find(string n)
        {
            Transform at = this;
            foreach (string part in n.Split('/'))
            {
                Transform next = at.Child(part);
                // A missing path segment is created as a new child object, where Unity's
                // Transform.Find returns null.
                if (next == null)
                {
                    next = new GameObject(part).transform;
                    next.SetParent(at, false);
                }
                at = next;
            }
            return at;
        }

        internal Transform Child(string n)
        {
            foreach (Transform child in children) { if (child.gameObject.name == n) { return child; } }
            return null;
        }

        public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            Engine.invokes.Add(new Engine.Invoke { owner = this, method = method, next = Engine.time + time, rate = repeatRate });
        }
    }

    public class Coroutine { }

    public class YieldInstruction { }

    public class WaitForSeconds : YieldInstruction
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class SpriteRenderer : Component
    {
        public Color color = Color.white;
        public int sortingOrder;
    }

    public class RectTransform : Component
    {
        public Vector2 sizeDelta;
    }

    public class Animator : Behaviour { }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 offset;
        public Vector2 size = new Vector2(1f, 1f);
    }

    public class Collision2D
    {
        public GameObject gameObject { get; internal set; }
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; Console.WriteLine("sound: " + name); }
        public void Stop() { isPlaying = false; }
    }

    public class Camera : Behaviour
    {
        static Camera mainCamera;
        public static Camera main { get { return mainCamera ?? (mainCamera = new Camera()); } }
        /// <summary>
        /// Returns the screen point unchanged, where Unity projects it through the camera.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 position) { return position; }
    }

    /// <summary>
    /// Holds only seven keys besides None, and their numbers differ from Unity's.
    /// </summary>
    public enum KeyCode { None, Escape, Space, A, E, Q, S, W }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        internal static readonly bool[] buttons = new bool[3];
        public static Vector3 mousePosition { get; internal set; }
        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
        public static bool GetMouseButton(int button) { return buttons[button]; }
    }

    public static class Time
    {
        public static float timeScale { get; set; } = 1f;
        public static float deltaTime { get; internal set; }
        public static int frameCount { get; internal set; }
    }

    public static class Screen
    {
        /// <summary>
        /// Always 1920, where Unity reports the real window width.
        /// </summary>
        public static int width { get { return 1920; } }
    }

    public static class Application
    {
        public static int targetFrameRate { get; set; } = -1;
        /// <summary>
        /// Only raises the flag that Program's command loop checks, whereas Unity ends the player.
        /// </summary>
        public static void Quit() { Engine.QuitRequested = true; }
    }

    public static class QualitySettings
    {
        public static int vSyncCount { get; set; } = 1;
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, string> values;
        static string path = "PlayerPrefs.txt";

        internal static string Path { get { return path; } set { path = value; values = null; } }

        static Dictionary<string, string> Values
        {
            get
            {
                if (values == null)
                {
                    values = new Dictionary<string, string>();
                    if (System.IO.File.Exists(path))
                    {
                        foreach (string line in System.IO.File.ReadAllLines(path))
                        {
                            int tab = line.IndexOf('\t');
                            if (tab > 0) { values[line.Substring(0, tab)] = line.Substring(tab + 1); }
                        }
                    }
                }
                return values;
            }
        }

        /// <summary>
        /// Rewrites the whole store as a tab-separated text file on every change, where Unity keeps
        /// the values until Save or quit.
        /// </summary>
        static void Set(string key, string value)
        {
            Values[key] = value;
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> pair in values) { lines.Add(pair.Key + "\t" + pair.Value); }
            System.IO.File.WriteAllLines(path, lines);
        }

        static string Get(string key) { string v; return Values.TryGetValue(key, out v) ? v : null; }

        public static int GetInt(string key) { int v; return int.TryParse(Get(key), out v) ? v : 0; }
        public static float GetFloat(string key)
        {
            float v;
            return float.TryParse(Get(key), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out v) ? v : 0f;
        }
        public static string GetString(string key) { return Get(key) ?? ""; }
        public static void SetInt(string key, int value) { Set(key, value.ToString()); }
        public static void SetFloat(string key, float value) { Set(key, value.ToString("R", System.Globalization.CultureInfo.InvariantCulture)); }
        public static void SetString(string key, string value) { Set(key, value); }
    }
}
