// Stand-in for the Unity player loop (the engine can't run here): scenes, frames, lifecycle messages,
// coroutines, delayed destroys, cloning. Its public members are the hooks that the start program uses.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Player
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<(Object obj, float left)> destroys = new List<(Object, float)>();
        static string pendingScene;
        static bool loading;
        static int frame;

        public static bool quitRequested { get; internal set; }

        // A scene was loaded and its first frame (Start, Update) has not run yet.
        public static bool sceneUnstarted { get; private set; }

        // A fresh start of the game: no scene, time running, PlayerPrefs kept in prefsFile (none: in memory only),
        // then the game's [RuntimeInitializeOnLoadMethod] methods run, as Unity runs them at start.
        public static void Start(string prefsFile)
        {
            Unload();
            scenes.Clear();
            pendingScene = null;
            quitRequested = false;
            Time.timeScale = 1;
            PlayerPrefs.Open(prefsFile);
            foreach (var m in typeof(Player).Assembly.GetTypes().SelectMany(t => t.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                         .Where(m => m.IsDefined(typeof(RuntimeInitializeOnLoadMethodAttribute))))
                m.Invoke(null, null);
        }

        // Registers the code that builds a scene, as the scene file would hold it.
        public static void AddScene(string name, Action build) => scenes[name] = build;

        // Takes a built object out of the scene: a prefab, which only Instantiate brings in.
        public static void MakePrefab(GameObject go)
        {
            foreach (var t in go.transform.Hierarchy()) { t.gameObject.inScene = false; objects.Remove(t.gameObject); }
        }

        // Swaps the loaded scene for name at once.
        public static void Load(string name)
        {
            if (!scenes.TryGetValue(name, out var build)) { Debug.Log("Scene '" + name + "' is not in the build"); return; }
            Unload();
            Application.loadedLevelName = name;
            sceneUnstarted = true;
            loading = true;
            try { build(); }
            finally { loading = false; }
            foreach (var go in objects.Where(o => o.transform.parent == null).ToList()) Wake(go);
        }

        internal static void RequestLoad(string name) => pendingScene = name;

        // One frame of dt seconds of real time: Start, Update, physics, coroutines, destroys, then a scene swap.
        public static void Frame(float dt)
        {
            frame++;
            sceneUnstarted = false;
            Time.deltaTime = dt * Time.timeScale;
            foreach (var b in Behaviours().Where(b => !b.started).ToList())
                if (Live(b)) { b.started = true; Send(b, "Start"); }
            foreach (var b in Behaviours().Where(b => b.started).ToList())
                if (Live(b)) Send(b, "Update");
            // Physics runs once per frame here, with the frame's deltaTime, a plain Euler step and
            // no collisions, unlike Unity, which steps physics at a fixed timestep and resolves
            // contacts.
            foreach (var r in objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Rigidbody>()).ToList())
            {
                if (r.useGravity) r.velocity.y -= 9.81f * Time.deltaTime;
                r.transform.position += r.velocity * Time.deltaTime;
            }
            foreach (var co in coroutines.ToList())
            {
                if (co.frame == frame) continue;
                if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy) { coroutines.Remove(co); continue; }
                co.wait -= Time.deltaTime;
                if (co.wait <= 0 && !Step(co)) coroutines.Remove(co);
            }
            for (int i = 0; i < destroys.Count; i++)
            {
                var (obj, left) = destroys[i];
                destroys[i] = (obj, left - Time.deltaTime);
            }
            foreach (var d in destroys.Where(d => d.left <= 0).ToList()) { destroys.Remove(d); DestroyNow(d.obj); }
            if (pendingScene != null) { var s = pendingScene; pendingScene = null; Load(s); }
        }

        static IEnumerable<Behaviour> Behaviours() =>
            objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Behaviour>()).ToList();

        static bool Live(Behaviour b) => !b.destroyed && b.enabled && b.awoken && b.gameObject.activeInHierarchy;

        static void Unload()
        {
            foreach (var go in objects.Where(o => o.transform.parent == null).ToList()) Disable(go);
            foreach (var go in objects) { go.destroyed = true; go.inScene = false; }
            objects.Clear();
            coroutines.Clear();
            destroys.Clear();
        }

        // Awake and OnEnable for what has become active, unless a scene is being built.
        internal static void Wake(GameObject go)
        {
            if (loading || !go.activeInHierarchy) return;
            foreach (var t in go.transform.Hierarchy())
                foreach (var b in t.gameObject.components.OfType<Behaviour>().ToList())
                {
                    if (!t.gameObject.activeInHierarchy || b.destroyed) continue;
                    if (!b.awoken) { b.awoken = true; Send(b, "Awake"); }
                    if (b.enabled && !b.onEnabled) { b.onEnabled = true; Send(b, "OnEnable"); }
                }
        }

        // OnDisable for the enabled behaviours of an object that is about to go inactive.
        internal static void Disable(GameObject go)
        {
            if (!go.activeInHierarchy) return;
            foreach (var t in go.transform.Hierarchy().Where(t => t.gameObject.activeInHierarchy).ToList())
                foreach (var b in t.gameObject.components.OfType<Behaviour>().Where(b => b.onEnabled).ToList())
                {
                    b.onEnabled = false;
                    Send(b, "OnDisable");
                }
        }

        // Calls a message method by name, private or public, as Unity finds them.
        internal static void Send(Component c, string message, params object[] args)
        {
            for (var t = c.GetType(); t != null && t != typeof(Component); t = t.BaseType)
            {
                var m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == message && x.GetParameters().Length == args.Length
                        && x.GetParameters().Zip(args, (p, a) => p.ParameterType.IsInstanceOfType(a)).All(ok => ok));
                if (m == null) continue;
                try
                {
                    var result = m.Invoke(c, args);
                    if (result is IEnumerator routine && c is MonoBehaviour mb) StartCoroutine(mb, routine);
                }
                catch (TargetInvocationException e) { LogException(e.InnerException); }
                return;
            }
        }

        // As Unity does, a script's exception is logged and the frame goes on.
        public static void LogException(Exception e) => Console.WriteLine("exception: " + e.GetType().Name + ": " + e.Message);

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var co = new Coroutine { owner = owner, routine = routine, frame = frame };
            if (Step(co)) coroutines.Add(co);
            return co;
        }

        static bool Step(Coroutine co)
        {
            if (!co.routine.MoveNext()) return false;
            // Any yield other than WaitForSeconds, including a nested IEnumerator or a started
            // Coroutine, waits just one frame in this stub, unlike Unity, where yielding a running
            // coroutine waits until it finishes.
            co.wait = co.routine.Current is WaitForSeconds w ? w.seconds : 0;
            return true;
        }

        internal static void Destroy(Object obj, float t)
        {
            if (obj == null || obj.destroyed) return;
            // With t at 0 the object goes at once, so it is gone for the rest of the caller's
            // code, unlike Unity, which delays the actual destruction until after the current
            // Update loop.
            if (t <= 0) DestroyNow(obj);
            else destroys.Add((obj, t));
        }

        static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            if (obj is GameObject go)
            {
                // Only OnDisable is sent: no OnDestroy reaches any behaviour, whether here or when
                // a scene is unloaded, unlike Unity, which calls OnDestroy on the behaviours of
                // destroyed objects that had been active.
                Disable(go);
                go.transform.parent = null;
                foreach (var t in go.transform.Hierarchy().ToList())
                {
                    t.gameObject.destroyed = true;
                    t.gameObject.inScene = false;
                    objects.Remove(t.gameObject);
                    foreach (var c in t.gameObject.components) c.destroyed = true;
                }
            }
            else if (obj is Component c)
            {
                if (c is Behaviour b && b.onEnabled) { b.onEnabled = false; Send(b, "OnDisable"); }
                c.gameObject.components.Remove(c);
                c.destroyed = true;
            }
        }

        // Copies a hierarchy: same component types, serialized fields copied, references into it pointed at the copies.
        internal static GameObject Clone(GameObject original)
        {
            var map = new Dictionary<object, object>();
            var pairs = new List<(Component from, Component to)>();
            GameObject copy(GameObject o, Transform parent)
            {
                var c = new GameObject(o.name) { tag = o.tag };
                if (!o.activeSelf) c.SetActive(false);
                c.transform.position = o.transform.position;
                c.transform.rotation = o.transform.rotation;
                c.transform.localScale = o.transform.localScale;
                c.transform.parent = parent;
                map[o] = c;
                map[o.transform] = c.transform;
                foreach (var comp in o.components.Where(x => !(x is Transform)))
                {
                    var n = (Component)Activator.CreateInstance(comp.GetType());
                    n.gameObject = c;
                    n.name = c.name;
                    c.components.Add(n);
                    map[comp] = n;
                    pairs.Add((comp, n));
                }
                foreach (var child in o.transform.children.ToList()) copy(child.gameObject, c.transform);
                return c;
            }
            var root = copy(original, null);
            foreach (var (from, to) in pairs) CopyFields(from, to, map);
            return root;
        }

        static IEnumerable<FieldInfo> SerializedFields(Type type)
        {
            for (var t = type; t != null && t != typeof(Component) && t != typeof(object); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!f.IsInitOnly && (f.Attributes & FieldAttributes.NotSerialized) == 0 && (f.IsPublic || f.IsDefined(typeof(SerializeField))))
                        yield return f;
        }

        static void CopyFields(object from, object to, Dictionary<object, object> map)
        {
            foreach (var f in SerializedFields(from.GetType())) f.SetValue(to, CopyValue(f.GetValue(from), map));
        }

        static object CopyValue(object v, Dictionary<object, object> map)
        {
            if (v == null) return null;
            if (map.TryGetValue(v, out var mapped)) return mapped;
            if (v is Object || v is string || v.GetType().IsValueType) return v;
            if (v is Array a)
            {
                var n = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++) n.SetValue(CopyValue(a.GetValue(i), map), i);
                return n;
            }
            if ((v.GetType().Attributes & TypeAttributes.Serializable) == 0) return v;
            var copy = Activator.CreateInstance(v.GetType());
            CopyFields(v, copy, map);
            return copy;
        }

        // What Unity's serializer gives a new component: nested [Serializable] groups, empty arrays and strings.
        internal static void FillSerialized(object o)
        {
            foreach (var f in SerializedFields(o.GetType()))
            {
                if (f.GetValue(o) != null) continue;
                var t = f.FieldType;
                if (t == typeof(string)) f.SetValue(o, "");
                else if (t.IsArray) f.SetValue(o, Array.CreateInstance(t.GetElementType(), 0));
                else if (t.IsClass && (t.Attributes & TypeAttributes.Serializable) != 0 && !typeof(Object).IsAssignableFrom(t) && t.GetConstructor(Type.EmptyTypes) != null)
                {
                    var n = Activator.CreateInstance(t);
                    FillSerialized(n);
                    f.SetValue(o, n);
                }
            }
        }
    }
}
