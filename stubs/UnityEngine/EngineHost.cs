// Stand-in for the host's part of the Unity engine: the frame loop (Awake, OnEnable, Start, Update, OnGUI, then Invokes, coroutines and tweens), scene loads, keys and what the host reads back.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class EngineHost
    {
        class Timer { public double due; public Object owner; public Action act; }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Timer> timers = new List<Timer>();
        static readonly List<Coroutine> routines = new List<Coroutine>();
        static readonly List<Func<float, bool>> tickers = new List<Func<float, bool>>();
        internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        internal static double now;
        static int frame;
        static bool inPhase;
        internal static string pendingScene;

        /// <summary>The active scene's name.</summary>
        public static string Scene = "";
        public static bool QuitRequested;
        public static readonly List<string> Log = new List<string>();
        /// <summary>The labels OnGUI drew in the last frame, with their colour.</summary>
        public static readonly List<(string text, Color color)> Labels = new List<(string, Color)>();

        /// <summary>Drops every object and all engine state; the scripts' and SDKs' static fields keep theirs.</summary>
        public static void Reset()
        {
            foreach (GameObject g in objects) { g.destroyed = true; g.components.ForEach(c => c.destroyed = true); }
            objects.Clear(); timers.Clear(); routines.Clear(); tickers.Clear(); keys.Clear(); Log.Clear(); Labels.Clear();
            now = 0; frame = 0; pendingScene = null; Scene = ""; QuitRequested = false;
            Time.timeScale = 1; Application.isPlaying = true; GUI.color = Color.white;
            PlayerPrefs.values.Clear();
        }

        /// <summary>Holds a key down for the next frame (GetKeyDown and GetKeyUp both answer it).</summary>
        public static void Press(KeyCode key) => keys.Add(key);

        /// <summary>Takes an object out of the scene, as a prefab or asset: it gets no calls and is not found.</summary>
        public static GameObject Asset(GameObject g)
        {
            g.inScene = false;
            return g;
        }

        public static void Frames(int count, float deltaTime = 0.1f)
        {
            for (int i = 0; i < count; i++) Frame(deltaTime);
        }

        /// <summary>
        /// OnGUI runs once per frame and before coroutines, and FixedUpdate and LateUpdate are
        /// never called. Unity resumes yield-null coroutines after Update, then calls LateUpdate,
        /// and calls OnGUI once per GUI event.
        /// </summary>
        public static void Frame(float deltaTime = 0.1f)
        {
            Time.unscaledDeltaTime = deltaTime;
            Time.deltaTime = deltaTime * Time.timeScale;
            foreach (MonoBehaviour b in Behaviours())
                if (!b.started && Runs(b))
                {
                    b.started = true;
                    if (Call(b, "Start") is IEnumerator routine) Run(b, routine);
                }
            foreach (MonoBehaviour b in Behaviours()) if (b.started && Runs(b)) Call(b, "Update");
            Labels.Clear();
            foreach (MonoBehaviour b in Behaviours()) if (b.started && Runs(b)) Call(b, "OnGUI");

            now += Time.deltaTime;
            inPhase = true;
            foreach (Timer t in timers.Where(t => now + 1e-6 >= t.due).OrderBy(t => t.due).ToList())
            {
                timers.Remove(t);
                if (ReferenceEquals(t.owner, null) || t.owner) t.act();
            }
            foreach (Coroutine c in routines.ToList()) if (!c.done && Runs(c.owner) && c.ready()) Step(c);
            routines.RemoveAll(c => c.done || !c.owner);
            foreach (Func<float, bool> tick in tickers.ToList()) if (tick(Time.deltaTime)) tickers.Remove(tick);
            inPhase = false;
            frame++;
            keys.Clear();
            if (pendingScene != null) LoadScene();
        }

        static List<MonoBehaviour> Behaviours() => LiveComponents<MonoBehaviour>()
            .Where(b => Application.isPlaying || b.GetType().IsDefined(typeof(ExecuteInEditMode), true)).ToList();

        static bool Runs(MonoBehaviour b) => b && b.enabled && b.gameObject.activeInHierarchy;

        /// <summary>Every component of type T that the scene holds, on active or inactive objects.</summary>
        public static List<T> All<T>() => objects.Where(g => g.InScene).SelectMany(g => g.components).OfType<T>().ToList();

        internal static IEnumerable<T> LiveComponents<T>() => Live().SelectMany(g => g.components).OfType<T>();

        internal static IEnumerable<GameObject> Live() => objects.Where(g => g.InScene && g.activeInHierarchy).ToList();

        /// <summary>
        /// Only the old root objects that are not kept are destroyed. Unlike Unity, the named scene
        /// brings in no objects.
        /// </summary>
        static void LoadScene()
        {
            Scene = pendingScene;
            pendingScene = null;
            foreach (GameObject g in objects.Where(g => g.transform.parent == null && !g.kept && g.InScene).ToList()) Destroy(g);
        }

        internal static void Wake(GameObject g)
        {
            foreach (Component c in g.components.ToList()) Wake(c);
            foreach (Transform child in g.transform.children.ToList()) if (child.gameObject.active) Wake(child.gameObject);
        }

        internal static void Wake(Component c)
        {
            if (!c.awoken)
            {
                c.awoken = true;
                Call(c, "Awake");
            }
            if (c is Behaviour b && b.enabled) Call(c, "OnEnable");
        }

        /// <summary>
        /// Takes effect at once and calls no OnDisable. Unity delays destruction to the end of the
        /// frame and disables a component before OnDestroy.
        /// </summary>
        internal static void Destroy(Object obj)
        {
            if (!obj) return;
            if (obj is GameObject g)
            {
                foreach (Transform child in g.transform.children.ToList()) Destroy(child.gameObject);
                foreach (Component c in g.components.ToList()) Destroy(c);
                g.transform.parent?.children.Remove(g.transform);
                objects.Remove(g);
            }
            else if (obj is Component c)
            {
                if (c.awoken) Call(c, "OnDestroy");
                c.gameObject.components.Remove(c);
            }
            obj.destroyed = true;
        }

        internal static GameObject Clone(GameObject original, Vector3 position, Quaternion rotation)
        {
            var map = new Dictionary<Object, Object>();
            GameObject copy = Copy(original, null, map);
            // Every field is copied, private and unserialized ones too. Values other than engine
            // objects, arrays and generic lists are shared with the original. Unity's Instantiate
            // copies only serialized fields and gives a [Serializable] class value its own copy.
            foreach (KeyValuePair<Object, Object> pair in map)
                if (pair.Key is Component src && !(src is Transform))
                    for (Type t = src.GetType(); t != typeof(Component); t = t.BaseType)
                        foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                            f.SetValue(pair.Value, Remap(f.GetValue(src), map));
            copy.transform.localPosition = position;
            copy.transform.localRotation = rotation;
            if (copy.activeInHierarchy) Wake(copy);
            return copy;
        }

        static GameObject Copy(GameObject src, Transform parent, Dictionary<Object, Object> map)
        {
            var g = new GameObject(src.name) { tag = src.tag, active = src.active };
            map[src] = g;
            map[src.transform] = g.transform;
            g.transform.localPosition = src.transform.localPosition;
            g.transform.localRotation = src.transform.localRotation;
            g.transform.localScale = src.transform.localScale;
            g.transform.parent = parent;
            parent?.children.Add(g.transform);
            foreach (Component c in src.components.Where(c => !(c is Transform)))
            {
                var added = (Component)Activator.CreateInstance(c.GetType(), true);
                g.Attach(added);
                map[c] = added;
            }
            foreach (Transform child in src.transform.children) Copy(child.gameObject, g.transform, map);
            return g;
        }

        // References inside the copied hierarchy point at the copy, as the engine does.
        static object Remap(object value, Dictionary<Object, Object> map)
        {
            if (value is Object o && map.TryGetValue(o, out Object mapped)) return mapped;
            if (value is Array array)
            {
                var copy = (Array)array.Clone();
                for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(array.GetValue(i), map), i);
                return copy;
            }
            if (value is IList list && value.GetType().IsGenericType)
            {
                var copy = (IList)Activator.CreateInstance(value.GetType());
                foreach (object item in list) copy.Add(Remap(item, map));
                return copy;
            }
            return value;
        }

        internal static object Call(object target, string methodName, params object[] args)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == methodName && x.GetParameters().Length == args.Length);
                if (m == null) continue;
                try { return m.Invoke(target, args); }
                catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
            }
            return null;
        }

        internal static void After(float seconds, Object owner, Action act) => timers.Add(new Timer { due = now + seconds, owner = owner, act = act });

        internal static void Tick(Func<float, bool> step) => tickers.Add(step);

        internal static Coroutine Run(MonoBehaviour owner, IEnumerator routine)
        {
            var c = new Coroutine { owner = owner };
            c.stack.Push(routine);
            routines.Add(c);
            Step(c);
            return c;
        }

        static void Step(Coroutine c)
        {
            while (c.stack.Count > 0)
            {
                IEnumerator top = c.stack.Peek();
                if (!top.MoveNext())
                {
                    c.stack.Pop();
                    continue;
                }
                if (top.Current is IEnumerator inner)
                {
                    c.stack.Push(inner);
                    continue;
                }
                c.ready = Wait(top.Current);
                return;
            }
            c.done = true;
        }

        static Func<bool> Wait(object yielded)
        {
            int resume = frame + (inPhase ? 1 : 0);
            switch (yielded)
            {
                case WaitForSeconds w:
                    double due = now + w.seconds;
                    return () => now + 1e-6 >= due;
                case WWW www:
                    return () => www.isDone;
                case Coroutine other:
                    return () => other.done;
                default:
                    // WaitForEndOfFrame falls into this case and resumes on the next frame. In
                    // Unity it resumes at the end of the current frame.
                    return () => frame >= resume;
            }
        }
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal Func<bool> ready;
        internal bool done;
    }
}
