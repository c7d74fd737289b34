// Stand-in for the Unity engine's player loop, scene loading and 2D physics, with the few members the host program drives it by.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        internal class Routine { public MonoBehaviour owner; public IEnumerator body; public double due; }
        internal class Invoke { public MonoBehaviour owner; public MethodInfo method; public double next; public float rate; }

        const float FrameTime = 1f / 60f;
        const double Epsilon = 1e-6;
        const BindingFlags AnyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        internal static List<GameObject> roots = new List<GameObject>();
        internal static readonly List<string> sceneNames = new List<string>();
        static readonly List<Action> sceneBuilders = new List<Action>();
        internal static int pendingScene = -1;
        internal static double time;
        static List<Routine> routines = new List<Routine>();
        internal static List<Invoke> invokes = new List<Invoke>();
        static List<KeyValuePair<GameObject, double>> doomed = new List<KeyValuePair<GameObject, double>>();
        static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
        static HashSet<(BoxCollider2D, BoxCollider2D)> touching = new HashSet<(BoxCollider2D, BoxCollider2D)>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

        public static bool QuitRequested { get; set; }
        public static int SceneIndex { get; private set; } = -1;
        public static IEnumerable<GameObject> Roots { get { return roots.ToArray(); } }
        public static string PrefsPath { get { return PlayerPrefs.Path; } set { PlayerPrefs.Path = value; } }
        public static Vector3 MousePosition { get { return Input.mousePosition; } set { Input.mousePosition = value; } }

        public static void AddScene(string name, Action build)
        {
            sceneNames.Add(name);
            sceneBuilders.Add(build);
        }

        public static void PressKey(KeyCode key) { pressed.Add(key); }

        public static void SetMouseButton(int button, bool held) { Input.buttons[button] = held; }

        public static void LoadScene(int index)
        {
            foreach (GameObject root in roots.ToArray()) { Remove(root); }
            roots = new List<GameObject>();
            routines = new List<Routine>();
            invokes = new List<Invoke>();
            doomed = new List<KeyValuePair<GameObject, double>>();
            touching = new HashSet<(BoxCollider2D, BoxCollider2D)>();
            pendingScene = -1;
            SceneIndex = index;
            sceneBuilders[index]();
        }

        public static void Step()
        {
            Time.frameCount++;
            // Time advances a fixed 1/60 s times timeScale on each Step, where Unity measures the
            // real frame time.
            Time.deltaTime = FrameTime * Time.timeScale;
            time += Time.deltaTime;
            Input.down.Clear();
            Input.down.UnionWith(pressed);
            pressed.Clear();

            List<MonoBehaviour> scripts = new List<MonoBehaviour>();
            foreach (GameObject root in roots.ToArray()) { Collect(root, scripts); }
            foreach (MonoBehaviour script in scripts)
            {
                if (!script.started && Alive(script)) { script.started = true; Send(script, "Start", null); }
            }
            Collide();
            foreach (MonoBehaviour script in scripts)
            {
                if (Alive(script)) { Send(script, "Update", null); }
            }

            foreach (Routine routine in routines.ToArray())
            {
                if (!Alive(routine.owner)) { routines.Remove(routine); }
                else if (time + Epsilon >= routine.due) { Advance(routine); }
            }
            foreach (Invoke invoke in invokes.ToArray())
            {
                while (Alive(invoke.owner) && time + Epsilon >= invoke.next)
                {
                    invoke.next += invoke.rate;
                    Call(invoke.owner, invoke.method, null);
                }
            }

            foreach (KeyValuePair<GameObject, double> item in doomed.ToArray())
            {
                if (time + Epsilon >= item.Value) { doomed.Remove(item); Remove(item.Key); }
            }

            if (pendingScene >= 0) { LoadScene(pendingScene); }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            Routine routine = new Routine { owner = owner, body = body };
            routines.Add(routine);
            Advance(routine);
            return new Coroutine();
        }

        static void Advance(Routine routine)
        {
            bool more;
            try { more = routine.body.MoveNext(); }
            catch (Exception e) { Console.Error.WriteLine(e); more = false; }
            if (!more) { routines.Remove(routine); return; }
            WaitForSeconds wait = routine.body.Current as WaitForSeconds;
            // Any yield other than WaitForSeconds resumes on the next Step, including a yielded
            // Coroutine, which Unity would wait on until it finishes.
            routine.due = time + (wait == null ? Epsilon * 10 : wait.seconds);
        }

        internal static void DestroyLater(GameObject obj, float seconds)
        {
            doomed.Add(new KeyValuePair<GameObject, double>(obj, time + seconds));
        }

        static void Remove(GameObject obj)
        {
            if (obj.destroyed) { return; }
            obj.transform.SetParent(null, true);
            roots.Remove(obj);
            MarkDestroyed(obj);
        }

        static void MarkDestroyed(GameObject obj)
        {
            obj.destroyed = true;
            foreach (Transform child in obj.transform.children) { MarkDestroyed(child.gameObject); }
        }

        static bool Alive(Component c) { return !c.gameObject.destroyed && c.gameObject.activeInHierarchy; }

        static void Collect(GameObject obj, List<MonoBehaviour> scripts)
        {
            if (!obj.activeInHierarchy) { return; }
            foreach (Component c in obj.components.ToArray())
            {
                MonoBehaviour script = c as MonoBehaviour;
                if (script != null && script.enabled) { scripts.Add(script); }
            }
            foreach (Transform child in obj.transform.children.ToArray()) { Collect(child.gameObject, scripts); }
        }

        public static bool Send(Component target, string message, object argument)
        {
            Type type = target.GetType();
            MethodInfo method;
            if (!messages.TryGetValue((type, message), out method))
            {
                for (Type t = type; t != null && method == null; t = t.BaseType)
                {
                    method = t.GetMethod(message, AnyInstance | BindingFlags.DeclaredOnly);
                }
                messages[(type, message)] = method;
            }
            if (method == null) { return false; }
            Call(target, method, method.GetParameters().Length == 0 ? null : new object[] { argument });
            return true;
        }

        static void Call(object target, MethodInfo method, object[] arguments)
        {
            try { method.Invoke(target, arguments); }
            catch (TargetInvocationException e) { Console.Error.WriteLine(e.InnerException); }
        }

        /// <summary>
        /// Two boxes touch when their unrotated, unscaled rectangles overlap, and messages go out
        /// with no Rigidbody2D present, unlike Unity, which applies the transform's scale and needs
        /// a Rigidbody2D. Trigger pairs get OnTriggerStay2D each frame and OnTriggerExit2D, but
        /// never OnTriggerEnter2D, and solid pairs get only OnCollisionEnter2D.
        /// </summary>
        static void Collide()
        {
            List<BoxCollider2D> boxes = new List<BoxCollider2D>();
            foreach (GameObject root in roots.ToArray()) { CollectBoxes(root, boxes); }
            HashSet<(BoxCollider2D, BoxCollider2D)> now = new HashSet<(BoxCollider2D, BoxCollider2D)>();
            for (int i = 0; i < boxes.Count; i++)
            {
                for (int j = i + 1; j < boxes.Count; j++)
                {
                    BoxCollider2D a = boxes[i], b = boxes[j];
                    if (a.gameObject == b.gameObject || !Overlap(a, b)) { continue; }
                    now.Add((a, b));
                    if (a.isTrigger || b.isTrigger)
                    {
                        SendAll(a.gameObject, "OnTriggerStay2D", b);
                        SendAll(b.gameObject, "OnTriggerStay2D", a);
                    }
                    else if (!touching.Contains((a, b)))
                    {
                        SendAll(a.gameObject, "OnCollisionEnter2D", new Collision2D { gameObject = b.gameObject });
                        SendAll(b.gameObject, "OnCollisionEnter2D", new Collision2D { gameObject = a.gameObject });
                    }
                }
            }
            foreach ((BoxCollider2D a, BoxCollider2D b) in touching)
            {
                if (now.Contains((a, b)) || !(a.isTrigger || b.isTrigger)) { continue; }
                if (!a.gameObject.destroyed) { SendAll(a.gameObject, "OnTriggerExit2D", b); }
                if (!b.gameObject.destroyed) { SendAll(b.gameObject, "OnTriggerExit2D", a); }
            }
            touching = now;
        }

        static void CollectBoxes(GameObject obj, List<BoxCollider2D> boxes)
        {
            if (!obj.activeInHierarchy) { return; }
            foreach (Component c in obj.components)
            {
                BoxCollider2D box = c as BoxCollider2D;
                if (box != null && box.enabled) { boxes.Add(box); }
            }
            foreach (Transform child in obj.transform.children) { CollectBoxes(child.gameObject, boxes); }
        }

        static bool Overlap(BoxCollider2D a, BoxCollider2D b)
        {
            Vector3 pa = a.transform.position, pb = b.transform.position;
            float ax = pa.x + a.offset.x, ay = pa.y + a.offset.y, bx = pb.x + b.offset.x, by = pb.y + b.offset.y;
            return Math.Abs(ax - bx) * 2 < a.size.x + b.size.x && Math.Abs(ay - by) * 2 < a.size.y + b.size.y;
        }

        static void SendAll(GameObject obj, string message, object argument)
        {
            foreach (Component c in obj.components.ToArray())
            {
                if (c is MonoBehaviour) { Send(c, message, argument); }
            }
        }

        /// <summary>
        /// Copies every declared field of each component, private ones included, and repoints
        /// references to the original's own objects at their clones; Unity copies only serialized
        /// fields and sends Awake to the clone.
        /// </summary>
        internal static GameObject Copy(GameObject original)
        {
            Dictionary<object, object> map = new Dictionary<object, object>();
            GameObject copy = CopyTree(original, map);
            copy.name = original.name + "(Clone)";
            foreach (KeyValuePair<object, object> pair in map)
            {
                Component from = pair.Key as Component;
                if (from == null || from is Transform) { continue; }
                for (Type t = from.GetType(); t != typeof(Component); t = t.BaseType)
                {
                    foreach (FieldInfo field in t.GetFields(AnyInstance | BindingFlags.DeclaredOnly))
                    {
                        object value = field.GetValue(from);
                        object mapped;
                        if (value != null && map.TryGetValue(value, out mapped)) { value = mapped; }
                        field.SetValue(pair.Value, value);
                    }
                }
                ((Component)pair.Value).gameObject = (GameObject)map[from.gameObject];
                if (pair.Value is MonoBehaviour) { ((MonoBehaviour)pair.Value).started = false; }
            }
            return copy;
        }

        static GameObject CopyTree(GameObject original, Dictionary<object, object> map)
        {
            GameObject copy = new GameObject(original.name);
            copy.tag = original.tag;
            copy.SetActive(original.activeSelf);
            copy.transform.localPosition = original.transform.localPosition;
            copy.transform.localScale = original.transform.localScale;
            copy.transform.rotation = original.transform.rotation;
            map[original] = copy;
            map[original.transform] = copy.transform;
            foreach (Component c in original.components)
            {
                Component clone = (Component)Activator.CreateInstance(c.GetType());
                clone.gameObject = copy;
                copy.components.Add(clone);
                map[c] = clone;
            }
            foreach (Transform child in original.transform.children)
            {
                CopyTree(child.gameObject, map).transform.SetParent(copy.transform, false);
            }
            return copy;
        }
    }
}
