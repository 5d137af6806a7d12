// Stand-in for the Unity engine's player loop, with Time, Random, Mathf, Debug, Screen,
// Application and Resources. Engine is the stand-in's own entry for the host (play/) and the
// tests: it steps frames, makes prefabs, resets the scene and collects what was played and logged.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> roots = new List<GameObject>();
        static readonly HashSet<Object> pendingDestroy = new HashSet<Object>();
        static List<Action> later = new List<Action>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        internal static int frames;

        /// <summary>Clips started ("♪ SE/huode") and log lines, in order; the host empties it.</summary>
        public static readonly List<string> Events = new List<string>();

        public static IReadOnlyList<GameObject> Roots => roots;

        /// <summary>Takes a built object out of the scene: Find never returns it, it is never
        /// updated, and Instantiate of it gives a live scene object.</summary>
        public static GameObject MakePrefab(GameObject go)
        {
            go.transform.SetParent(null);
            roots.Remove(go);
            go.prefab = true;
            return go;
        }

        /// <summary>Runs an action at the next frame step.</summary>
        public static void Later(Action action) => later.Add(action);

        public static void Step(int count = 1)
        {
            for (int i = 0; i < count; i++)
            {
                List<Action> due = later;
                later = new List<Action>();
                foreach (Action a in due)
                    Run(a);
                foreach (MonoBehaviour b in Live())
                    if (!b.started && Live(b))
                    {
                        Awake(b);
                        b.started = true;
                        Call(b, "Start");
                    }
                // Each Step runs FixedUpdate, Update and LateUpdate exactly once, so every frame
                // is one fixed step, while Unity may run FixedUpdate zero or several times in a
                // frame. This loop never sends OnEnable or OnDisable.
                foreach (string phase in new[] { "FixedUpdate", "Update", "LateUpdate" })
                    foreach (MonoBehaviour b in Live())
                        if (b.started && Live(b))
                            Call(b, phase);
                DG.Tweening.ShortcutExtensions.Tick(Time.deltaTime);
                frames++;
                foreach (Object o in pendingDestroy.ToList())
                    DestroyNow(o);
                pendingDestroy.Clear();
            }
        }

        /// <summary>Destroys every object, drops pending work and sets Time.time to 0.</summary>
        public static void Reset()
        {
            foreach (GameObject go in roots.ToList())
                DestroyNow(go);
            roots.Clear();
            pendingDestroy.Clear();
            later.Clear();
            Events.Clear();
            DG.Tweening.ShortcutExtensions.KillAll();
            frames = 0;
        }

        public static void Run(Action action)
        {
            try { action(); }
            catch (Exception e) { Debug.LogError(e.ToString()); }
        }

        static bool Live(MonoBehaviour b) => !b.destroyed && b.enabled && b.gameObject.activeInHierarchy;

        /// <summary>The behaviours of the active objects, roots in creation order, depth first.</summary>
        static List<MonoBehaviour> Live() =>
            roots.Where(r => r.activeInHierarchy).SelectMany(r => r.GetComponentsInChildren<MonoBehaviour>()).ToList();

        internal static void Awake(MonoBehaviour b)
        {
            if (b.awoken)
                return;
            b.awoken = true;
            Call(b, "Awake");
        }

        /// <summary>Calls a message method by name on one behaviour, whatever its access; an
        /// exception is logged, as the engine does, and the frame goes on.</summary>
        internal static void Call(Component c, string method)
        {
            Type type = c.GetType();
            if (!messages.TryGetValue((type, method), out MethodInfo m))
            {
                for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                    m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                messages[(type, method)] = m;
            }
            if (m == null)
                return;
            try { m.Invoke(c, null); }
            catch (TargetInvocationException e) { Debug.LogError(e.InnerException.ToString()); }
        }

        /// <summary>
        /// A method that no behaviour has is skipped without a message. Unity's SendMessage logs an
        /// error by default when nothing receives it.
        /// </summary>
        internal static void Send(GameObject go, string method)
        {
            foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToList())
                Call(b, method);
        }

        internal static void Destroy(Object obj)
        {
            if (!ReferenceEquals(obj, null))
                pendingDestroy.Add(obj);
        }

        static void DestroyNow(Object obj)
        {
            if (obj is Component c && !(c is Transform))
            {
                c.gameObject.components.Remove(c);
                c.destroyed = true;
                return;
            }
            GameObject go = obj as GameObject ?? ((Component)obj).gameObject;
            if (go.transform.parentT != null)
                go.transform.parentT.children.Remove(go.transform);
            roots.Remove(go);
            MarkDestroyed(go);
        }

        static void MarkDestroyed(GameObject go)
        {
            go.destroyed = true;
            foreach (Component c in go.components)
                c.destroyed = true;
            foreach (Transform child in go.transform.children)
                MarkDestroyed(child.gameObject);
        }

        /// <summary>Instantiate: clones the hierarchy and every component; references into the
        /// original hierarchy point at the clone's counterparts. The clone is a new scene root.</summary>
        internal static GameObject Clone(GameObject original)
        {
            var map = new Dictionary<Object, Object>();
            GameObject copy = CloneTree(original, map);
            copy.name = original.name + "(Clone)";
            copy.transform.localPosition = original.transform.position;
            foreach (Object o in map.Values.ToList())
                if (o is Component c && !(c is Transform))
                    Remap(c, map);
            roots.Add(copy);
            // Awake runs on the clone's behaviours even when the clone is inactive, because the
            // root's own components are always collected. Unity waits until an inactive instance
            // is first activated.
            foreach (MonoBehaviour b in copy.GetComponentsInChildren<MonoBehaviour>())
                Awake(b);
            return copy;
        }

        static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map)
        {
            var go = new GameObject(src.name, src.transform is RectTransform, false);
            go.SetActive(src.activeSelf);
            go.transform.localPosition = src.transform.localPosition;
            go.transform.localScale = src.transform.localScale;
            if (src.transform is RectTransform r)
                ((RectTransform)go.transform).rect = r.rect;
            map[src] = go;
            map[src.transform] = go.transform;
            foreach (Component c in src.components.Where(c => !(c is Transform)))
            {
                // MemberwiseClone also copies private and non-serialized fields. Unity's
                // Instantiate copies only serialized fields and leaves the rest as a new instance
                // would have them.
                Component copy = (Component)c.ShallowCopy();
                if (copy is MonoBehaviour b)
                    b.awoken = b.started = false;
                go.components.Add(copy);
                map[c] = copy;
            }
            foreach (Transform child in src.transform.children)
            {
                GameObject childCopy = CloneTree(child.gameObject, map);
                childCopy.transform.parentT = go.transform;
                go.transform.children.Add(childCopy.transform);
            }
            return go;
        }

        static void Remap(Component c, Dictionary<Object, Object> map)
        {
            // Only fields that hold an Object or a writable array are remapped, and only those
            // arrays get their own copy. A List field stays shared with the original, whereas
            // Unity gives the clone its own list with its references remapped.
            for (Type t = c.GetType(); t != null && t != typeof(Object); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object value = f.GetValue(c);
                    if (value is Object o && map.TryGetValue(o, out Object mapped))
                        f.SetValue(c, mapped);
                    else if (value is Array a && !f.IsInitOnly)
                    {
                        var copy = (Array)a.Clone();
                        for (int i = 0; i < copy.Length; i++)
                            if (copy.GetValue(i) is Object item && map.TryGetValue(item, out Object m))
                                copy.SetValue(m, i);
                        f.SetValue(c, copy);
                    }
                }
        }
    }

    public static class Time
    {
        /// <summary>
        /// Every frame lasts exactly 0.02 seconds, so Time.time is the frame count times 0.02 and
        /// stays the same within a frame. Unity's deltaTime varies with the real frame rate.
        /// </summary>
        public static float time => Engine.frames * fixedDeltaTime;
        public static float deltaTime => fixedDeltaTime;
        public static float fixedDeltaTime => 0.02f;
    }

    public static class Random
    {
        static System.Random rng = new System.Random();
        public static void InitState(int seed) => rng = new System.Random(seed);
        public static int Range(int min, int max) => min > max ? rng.Next(max, min) : rng.Next(min, max);
        public static float Range(float min, float max) => min + (float)rng.NextDouble() * (max - min);
    }

    public static class Mathf
    {
        public static float Abs(float f) => Math.Abs(f);
        public static int Abs(int i) => Math.Abs(i);
        public static int Max(int a, int b) => Math.Max(a, b);
        public static float Round(float f) => (float)Math.Round(f, MidpointRounding.ToEven);
        public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);
    }

    public static class Debug
    {
        public static void LogError(object message) => Engine.Events.Add("error: " + message);
    }

    public static class Screen
    {
        public static int width { get; set; } = 1080;
        public static int height { get; set; } = 1920;
    }

    public static class Application
    {
        public static string persistentDataPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH");
                if (string.IsNullOrEmpty(path))
                    path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "idle-cat");
                Directory.CreateDirectory(path);
                return path;
            }
        }
    }

    public class TextAsset : Object
    {
        public string text { get; }
        public TextAsset(string text) { this.text = text; }
    }

    /// <summary>Files under Resources/ beside the program: .json/.txt as TextAsset, .wav as AudioClip.</summary>
    public static class Resources
    {
        static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        public static Object Load(string path)
        {
            if (loaded.TryGetValue(path, out Object o))
                return o;
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            if (File.Exists(file + ".json"))
                o = new TextAsset(File.ReadAllText(file + ".json"));
            else if (File.Exists(file + ".txt"))
                o = new TextAsset(File.ReadAllText(file + ".txt"));
            else if (File.Exists(file + ".wav"))
                o = new AudioClip(path);
            return loaded[path] = o;
        }

        public static T Load<T>(string path) where T : Object => Load(path) as T;
    }
}
