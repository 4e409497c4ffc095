// Stand-in for the Unity player loop (the engine isn't available here): Host runs frames (FixedUpdate, Start,
// Update, coroutines, Invoke, LateUpdate, end-of-frame, destroys, scene loads), sends the lifecycle messages by
// reflection (most-derived declaration by name, any access), and builds scenes and Resources from registered views.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static partial class Host
    {
        public const float FixedStep = 1f / 30f;
        public static List<string> Log { get; } = new List<string>();
        public static List<string> OpenedUrls { get; } = new List<string>();
        public static bool QuitRequested { get; set; }
        public static string PersistentDataPath { get; set; } = Path.Combine(Directory.GetCurrentDirectory(), "savedata");
        public static int Frame => Time.frameCount;
        public static string ActiveScene { get; private set; } = "";
        public static GameObject[] Objects => sceneObjects.Where(g => !g.dead).ToArray();
        public static GameObject Find(string nameOrPath) => GameObject.Find(nameOrPath);
        public static void KeyDown(KeyCode key) => Input.queued.Add(key);

        internal static readonly List<GameObject> sceneObjects = new List<GameObject>();
        internal static GameObject building;           // the object whose component is being constructed
        internal static int assetDepth, deferDepth;    // inside a Resources view / a scene view
        internal static readonly List<Object> destroyQueue = new List<Object>();
        internal static readonly List<(float time, Object obj)> timedDestroys = new List<(float, Object)>();
        internal static readonly List<Coroutine> routines = new List<Coroutine>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        internal sealed class Invocation { public MonoBehaviour owner; public string name; public float time, repeat; public bool cancelled; }
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly Dictionary<string, Func<Object>> resources = new Dictionary<string, Func<Object>>();
        static readonly List<(string name, AsyncOperation op)> pendingLoads = new List<(string, AsyncOperation)>();
        static double fixedAcc;

        // ---- views ----
        public static void RegisterScene(string name, Action build) => scenes[name] = build;
        public static void RegisterResource(string path, Func<Object> build) => resources[path] = build;
        internal static bool HasScene(string name) => scenes.ContainsKey(name);
        internal static void QueueLoad(string name, AsyncOperation op) => pendingLoads.Add((name, op));

        /// <summary>Loads a registered scene now: every root not kept (DontDestroyOnLoad / HideFlags.DontSave) is destroyed.</summary>
        public static void LoadScene(string name)
        {
            if (!scenes.TryGetValue(name, out var build))
            { Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings"); return; }
            foreach (var g in sceneObjects.ToArray())
                if (!g.dead && g.transform.parent == null && !g.keepOnLoad && (g.hideFlags & HideFlags.DontSave) == 0) DestroyNow(g);
            ActiveScene = name;
            deferDepth++;
            try { build(); }
            finally { deferDepth--; }
            if (deferDepth == 0)
                foreach (var g in sceneObjects.ToArray()) if (g.transform.parent == null) Activate(g);
        }

        internal static Object LoadResource(string path)
        {
            if (!resources.TryGetValue(path, out var build)) { Debug.LogWarning("Resources.Load: nothing at '" + path + "'"); return null; }
            assetDepth++;
            try { return build(); }
            finally { assetDepth--; }
        }

        internal static void MoveToScene(GameObject g)
        {
            if (g.isAsset) { g.isAsset = false; sceneObjects.Add(g); }
            foreach (Transform c in g.transform) MoveToScene(c.gameObject);
        }

        // ---- the frame ----
        public static void Run(float seconds)
        {
            for (int i = 0, n = (int)Math.Ceiling(seconds / FixedStep - 1e-4); i < n; i++) Step(FixedStep);
        }

        public static void Step(float dt)
        {
            Time.frameCount++;
            Time.unscaledDeltaTime = dt;
            Time.realtimeSinceStartup += dt;
            Time.deltaTime = dt * Time.timeScale;
            Time.time += Time.deltaTime;
            Input.NextFrame();
            RunStarts();
            float frameDelta = Time.deltaTime, fdt = Time.fixedDeltaTime;
            fixedAcc += frameDelta;
            for (int n = 0; fdt > 0 && fixedAcc >= fdt - 1e-6; n++)
            {
                // Here the cap is eight fixed steps per frame, and any leftover time is dropped;
                // Unity instead caps each frame's deltaTime at Time.maximumDeltaTime, which bounds
                // the steps by time rather than by count.
                if (n == 8) { fixedAcc = 0; break; } // like Unity's maximum allowed timestep
                fixedAcc -= fdt;
                Time.deltaTime = fdt;
                Pass("FixedUpdate");
                Physics.FixedStep();
            }
            Time.deltaTime = frameDelta;
            RunStarts();
            Pass("Update");
            RunRoutines(false);
            RunInvokes();
            Pass("LateUpdate");
            RunRoutines(true);
            foreach (var td in timedDestroys.ToArray())
                if (Time.time >= td.time) { timedDestroys.Remove(td); Object.Destroy(td.obj); }
            for (int round = 0; round < 10 && destroyQueue.Count > 0; round++)
            {
                var q = destroyQueue.ToArray(); destroyQueue.Clear();
                foreach (var o in q) DestroyNow(o);
            }
            var loads = pendingLoads.ToArray(); pendingLoads.Clear();
            foreach (var (name, op) in loads)
            {
                LoadScene(name);
                // The whole load happens in this one frame and progress goes straight to 1; a
                // Unity async load spreads over several frames, with progress rising as it goes.
                if (op != null) { op.isDone = true; op.progress = 1f; }
            }
            sceneObjects.RemoveAll(g => g.dead);
        }

        static IEnumerable<Component> LiveComponents()
        {
            foreach (var g in sceneObjects.ToArray())
                if (!g.dead)
                    foreach (var c in g.components.ToArray()) if (!c.dead && c.enabledState) yield return c;
        }
        static void RunStarts()
        {
            foreach (var c in LiveComponents())
                if (!c.started && c.enabledState) { c.started = true; Send(c, "Start"); }
        }
        static void Pass(string message)
        {
            foreach (var c in LiveComponents()) if (c.started && c.enabledState && !c.dead) Send(c, message);
        }

        /// <summary>Destroys every object (DontDestroyOnLoad ones too), clears all queues, time, input and the records. Views stay registered.</summary>
        public static void Reset()
        {
            for (int round = 0; round < 3 && sceneObjects.Any(g => !g.dead); round++)
                foreach (var g in sceneObjects.ToArray()) if (!g.dead && g.transform.parent == null) DestroyNow(g);
            foreach (var g in sceneObjects) g.dead = true;
            sceneObjects.Clear(); destroyQueue.Clear(); timedDestroys.Clear(); routines.Clear(); invokes.Clear(); pendingLoads.Clear();
            Input.queued.Clear(); Input.NextFrame(); Input.NextFrame();
            Time.time = Time.deltaTime = Time.unscaledDeltaTime = Time.realtimeSinceStartup = 0; Time.timeScale = 1; Time.frameCount = 0;
            fixedAcc = 0; assetDepth = deferDepth = 0; ActiveScene = "";
            Log.Clear(); OpenedUrls.Clear(); QuitRequested = false;
        }

        // ---- lifecycle ----
        internal static void Activate(GameObject g)
        {
            if (deferDepth > 0 || g.isAsset || g.dead || g.dying) return;
            foreach (var c in g.components.ToArray()) RefreshComponent(c);
            foreach (Transform t in g.transform) Activate(t.gameObject);
        }

        /// <summary>Brings one component's Awake/OnEnable/OnDisable state in line with its object's active state.</summary>
        internal static void RefreshComponent(Component c)
        {
            var g = c.go;
            if (c.dead || c.dying || g == null || g.isAsset || g.dying || deferDepth > 0) return;
            if (!c.awoken && g.activeInHierarchy) { c.awoken = true; Send(c, "Awake"); if (c.dead || c.dying) return; }
            bool want = c.awoken && g.activeInHierarchy && !(c is Behaviour b && !b.enabledField);
            if (want != c.enabledState) { c.enabledState = want; Send(c, want ? "OnEnable" : "OnDisable"); }
            if (!g.activeInHierarchy && c is MonoBehaviour mb) StopRoutines(r => ReferenceEquals(r.owner, mb));
        }

        internal static void DestroyNow(Object o)
        {
            if (ReferenceEquals(o, null) || o.dead || o.dying) return;
            if (o is GameObject g)
            {
                var all = new List<GameObject>();
                void Collect(GameObject x) { all.Add(x); foreach (Transform t in x.transform) Collect(t.gameObject); }
                Collect(g);
                foreach (var x in all) x.dying = true;
                foreach (var x in all) foreach (var c in x.components.ToArray())
                    if (c.enabledState) { c.enabledState = false; Send(c, "OnDisable"); }
                foreach (var x in all) foreach (var c in x.components.ToArray())
                    if (c.awoken && !c.dead) Send(c, "OnDestroy");
                foreach (var x in all) { x.dead = true; foreach (var c in x.components) c.dead = true; }
                g.transform.Attach(null);
            }
            else if (o is Transform t)
                Debug.LogError("Can't destroy Transform component of '" + t.name + "'. If you want to destroy the game object, please call 'Destroy' on the game object instead.");
            else if (o is Component c)
            {
                c.dying = true;
                if (c.enabledState) { c.enabledState = false; Send(c, "OnDisable"); }
                if (c.awoken) Send(c, "OnDestroy");
                c.dead = true;
                c.go.components.Remove(c);
            }
            else o.dead = true;
        }

        // ---- reflection dispatch ----
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static readonly Dictionary<(Type, string, Type), MethodInfo> receivers = new Dictionary<(Type, string, Type), MethodInfo>();
        const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        /// <summary>The most-derived parameterless instance method of that name, any access.</summary>
        internal static MethodInfo Method(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out var m)) return m;
            for (var t = type; t != null && m == null; t = t.BaseType)
                m = t.GetMethods(Declared).FirstOrDefault(x => x.Name == name && x.GetParameters().Length == 0 && !x.IsGenericMethodDefinition);
            return methods[(type, name)] = m;
        }

        /// <summary>SendMessage's pick: most-derived method of that name taking the argument (or none).</summary>
        internal static MethodInfo Receiver(Type type, string name, object arg)
        {
            var key = (type, name, arg?.GetType());
            if (receivers.TryGetValue(key, out var m)) return m;
            for (var t = type; t != null && m == null; t = t.BaseType)
            {
                var named = t.GetMethods(Declared).Where(x => x.Name == name && !x.IsGenericMethodDefinition).ToArray();
                m = named.FirstOrDefault(x => x.GetParameters().Length == 1 && (arg == null ? !x.GetParameters()[0].ParameterType.IsValueType : x.GetParameters()[0].ParameterType.IsInstanceOfType(arg)))
                    ?? named.FirstOrDefault(x => x.GetParameters().Length == 0);
                if (arg == null) m = named.FirstOrDefault(x => x.GetParameters().Length == 0) ?? m;
            }
            return receivers[key] = m;
        }

        internal static void Send(Component c, string message)
        {
            var m = Method(c.GetType(), message);
            if (m == null) return;
            // Any message that returns an IEnumerator, Awake and Update included, runs as a
            // coroutine here; Unity reports a script error for a coroutine Awake or Update and
            // starts coroutines only for Start and some event messages.
            if (Call(c, m, null) is IEnumerator e && c is MonoBehaviour mb) StartRoutine(mb, e, message, false);
        }

        /// <summary>Invokes; an exception is logged like Unity does and the loop goes on.</summary>
        internal static object Call(object target, MethodInfo m, object[] args)
        {
            try { return m.Invoke(target, args); }
            catch (Exception e) { LogException(e is TargetInvocationException && e.InnerException != null ? e.InnerException : e); return null; }
        }
        internal static void LogException(Exception e)
            => Debug.LogError(e.GetType().Name + ": " + e.Message + "\n" + string.Join("\n", (e.StackTrace ?? "").Split('\n').Take(4).Select(l => l.Trim())));

        // ---- coroutines and invokes ----
        internal static Coroutine StartRoutine(MonoBehaviour mb, IEnumerator e, string method, bool nested)
        {
            if (e == null) return null;
            if (!mb || !mb.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + (mb ? mb.name : "null") + "' is inactive!");
                return null;
            }
            var co = new Coroutine { owner = mb, routine = e, method = method, nested = nested };
            routines.Add(co);
            Advance(co);
            return co;
        }

        static void Advance(Coroutine co)
        {
            object current;
            try { if (!co.routine.MoveNext()) { co.done = true; return; } current = co.routine.Current; }
            catch (Exception ex) { LogException(ex); co.done = true; return; }
            co.frame = Time.frameCount;
            co.wait = current is IEnumerator inner ? StartRoutine(co.owner, inner, null, true) : current;
            if (current is WaitForSeconds w) co.until = Time.time + w.seconds;
        }

        static bool Ready(Coroutine co, bool endOfFrame)
        {
            if (co.wait is WaitForEndOfFrame) return endOfFrame;
            if (endOfFrame || co.frame >= Time.frameCount) return false;
            return co.wait switch
            {
                WaitForSeconds _ => Time.time >= co.until,
                AsyncOperation op => op.isDone,
                Coroutine inner => inner.done,
                _ => true,
            };
        }

        static void RunRoutines(bool endOfFrame)
        {
            foreach (var co in routines.ToArray())
            {
                if (co.done) continue;
                if (!co.owner || !co.owner.gameObject.activeInHierarchy) co.done = true;
                else if (Ready(co, endOfFrame)) Advance(co);
            }
            routines.RemoveAll(c => c.done);
        }

        internal static void StopRoutines(Predicate<Coroutine> which)
        {
            foreach (var co in routines.ToArray())
                if (!co.done && which(co))
                {
                    co.done = true;
                    if (co.wait is Coroutine inner && inner.nested) StopRoutines(c => ReferenceEquals(c, inner));
                }
        }

        static void RunInvokes()
        {
            foreach (var inv in invokes.ToArray())
            {
                if (inv.cancelled || Time.time < inv.time) continue;
                if (!inv.owner) { inv.cancelled = true; continue; }
                if (inv.repeat > 0) inv.time += inv.repeat; else inv.cancelled = true;
                Call(inv.owner, Method(inv.owner.GetType(), inv.name), null);
            }
            invokes.RemoveAll(i => i.cancelled);
        }
    }
}
