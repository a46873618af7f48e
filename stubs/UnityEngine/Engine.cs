// Stand-in for the Unity engine's player loop: the running scene's objects, the messages the
// engine sends (Awake, OnEnable, Start, FixedUpdate, Update, LateUpdate, OnGUI, OnLevelWasLoaded
// and the rest by name), coroutines on scaled time, destruction at the end of the frame, scene
// loading and Instantiate. The host (Host.cs) drives it frame by frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    internal static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<(Object target, float at)> doomed = new List<(Object, float)>();
        static readonly List<AsyncOperation> loading = new List<AsyncOperation>();
        internal static readonly List<Animation> animations = new List<Animation>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal static bool building;
        internal static string pendingLevel;
        internal static int frame;
        static float fixedClock;

        internal static void Reset()
        {
            objects.Clear(); coroutines.Clear(); doomed.Clear(); loading.Clear(); animations.Clear();
            building = false; pendingLevel = null; frame = 0; fixedClock = 0;
        }

        internal static IEnumerable<GameObject> Live() => objects.Where(g => !g.destroyed && g.activeSelf).ToList();

        static IEnumerable<MonoBehaviour> Behaviours() =>
            objects.ToList().Where(g => !g.destroyed && g.activeSelf)
                .SelectMany(g => g.components.OfType<MonoBehaviour>().ToList());

        internal static void Add(GameObject g) => objects.Add(g);

        internal static void Added(Component c)
        {
            if (c is Animation a) animations.Add(a);
            if (c is MonoBehaviour b && !building && c.owner.activeSelf) Wake(b);
        }

        static void Wake(MonoBehaviour b)
        {
            if (b.awoken || b.destroyed) return;
            b.awoken = true;
            Call(b, "Awake");
            if (b.enabled && !b.destroyed) Call(b, "OnEnable");
        }

        internal static void Activated(GameObject g)
        {
            if (building) return;
            foreach (var b in g.components.OfType<MonoBehaviour>().ToList())
                if (!b.awoken) Wake(b); else if (b.enabled) Call(b, "OnEnable");
        }

        internal static void Deactivated(GameObject g)
        {
            foreach (var b in g.components.OfType<MonoBehaviour>().ToList())
            {
                StopCoroutines(b);
                if (b.awoken && b.enabled) Call(b, "OnDisable");
            }
        }

        internal static void EnabledChanged(MonoBehaviour b)
        {
            if (!b.awoken || !b.owner.activeSelf) return;
            Call(b, b.enabled ? "OnEnable" : "OnDisable");
        }

        // Wakes every object made while a scene was being built, as a scene load does.
        internal static void WakeAll()
        {
            foreach (var g in objects.ToList())
                if (!g.destroyed && g.activeSelf)
                    foreach (var b in g.components.OfType<MonoBehaviour>().ToList()) Wake(b);
        }

        static MethodInfo Find(Type type, string name, int args)
        {
            if (methods.TryGetValue((type, name), out var cached)) return cached;
            MethodInfo found = null;
            for (var t = type; t != null && found == null && t != typeof(MonoBehaviour); t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(m => m.Name == name)
                    .OrderByDescending(m => m.GetParameters().Length == args).FirstOrDefault();
            return methods[(type, name)] = found;
        }

        // Sends a message the way the engine does: the method by name, with its argument if it
        // takes one; an IEnumerator result runs as a coroutine; an exception is logged, not thrown.
        internal static object Call(MonoBehaviour b, string name, params object[] args)
        {
            var m = Find(b.GetType(), name, args.Length);
            if (m == null) return null;
            try
            {
                var given = new object[m.GetParameters().Length];
                Array.Copy(args, given, Math.Min(args.Length, given.Length));
                var result = m.Invoke(b, given);
                if (result is IEnumerator e) StartCoroutine(b, e);
                return result;
            }
            catch (TargetInvocationException ex) { Debug.LogException(ex.InnerException); return null; }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour b, IEnumerator routine)
        {
            var co = new Coroutine { owner = b };
            co.stack.Push(routine);
            Step(co);
            if (!co.done) coroutines.Add(co);
            co.startFrame = frame;
            return co;
        }

        internal static void StopCoroutines(MonoBehaviour b)
        {
            foreach (var co in coroutines.Where(c => c.owner == b)) co.done = true;
        }

        static void Step(Coroutine co)
        {
            co.waitFor = null;
            while (co.stack.Count > 0)
            {
                var top = co.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception ex) { Debug.LogException(ex); co.done = true; return; }
                if (!more) { co.stack.Pop(); continue; }
                switch (top.Current)
                {
                    case WaitForSeconds w: co.waitUntil = Time.time + w.seconds; return;
                    case IEnumerator inner: co.stack.Push(inner); continue;
                    case Coroutine other: co.waitFor = () => other.done; return;
                    case AsyncOperation op: co.waitFor = () => op.isDone; return;
                    // Any other yielded value, null included, resumes on the next frame's
                    // coroutine pass after Update, whereas Unity resumes some yield instructions
                    // at other points, such as the end of the same frame.
                    default: return;
                }
            }
            co.done = true;
        }

        static void ResumeCoroutines()
        {
            foreach (var co in coroutines.ToList())
            {
                if (co.done || co.startFrame == frame) continue;
                var g = co.owner.owner;
                if (co.owner.destroyed || g.destroyed || !g.activeSelf) { co.done = true; continue; }
                if (Time.time < co.waitUntil || (co.waitFor != null && !co.waitFor())) continue;
                Step(co);
            }
            coroutines.RemoveAll(c => c.done);
        }

        internal static void Frame(float dt)
        {
            frame++;
            Time.unscaledDeltaTime = dt;
            Time.deltaTime = dt * Time.timeScale;
            Time.time += Time.deltaTime;
            Time.realtimeSinceStartup += dt;
            foreach (var b in Behaviours().Where(b => b.enabled && !b.started).ToList())
                if (!b.destroyed) { b.started = true; Call(b, "Start"); }
            fixedClock += Time.deltaTime;
            float frameDelta = Time.deltaTime;
            while (fixedClock >= Time.fixedDeltaTime && Time.fixedDeltaTime > 0)
            {
                fixedClock -= Time.fixedDeltaTime;
                Time.deltaTime = Time.fixedDeltaTime;
                Send("FixedUpdate");
                Physics.Step(Time.fixedDeltaTime);
            }
            Time.deltaTime = frameDelta;
            Send("Update");
            ResumeCoroutines();
            Send("LateUpdate");
            Send("OnGUI");
            // Animations advance here after LateUpdate and OnGUI, whereas Unity updates animations
            // between Update and LateUpdate, so LateUpdate code here sees the animation states
            // from before this frame's advance.
            foreach (var a in animations.ToList()) if (!a.destroyed) a.Advance(Time.deltaTime);
            Network.Tick();
            EndOfFrame();
            Input.EndFrame();
        }

        static void Send(string message)
        {
            foreach (var b in Behaviours().ToList())
                if (b.enabled && !b.destroyed && b.owner.activeSelf && b.started) Call(b, message);
        }

        internal static void Destroy(Object o, float delay)
        {
            if (!ReferenceEquals(o, null)) doomed.Add((o, Time.time + delay));
        }

        static void EndOfFrame()
        {
            foreach (var d in doomed.Where(d => d.at <= Time.time).ToList())
            {
                doomed.Remove(d);
                DestroyNow(d.target);
            }
            foreach (var op in loading.ToList())
                if (op.allowSceneActivation) { loading.Remove(op); LoadNow(op.level); op.isDone = true; }
            if (pendingLevel != null) { var level = pendingLevel; pendingLevel = null; LoadNow(level); }
        }

        internal static void DestroyNow(Object o)
        {
            if (o.destroyed) return;
            if (o is GameObject g)
            {
                // OnDisable is not sent before OnDestroy here, whereas Unity sends OnDisable to
                // each enabled behaviour of an active object it destroys.
                foreach (var b in g.components.OfType<MonoBehaviour>().ToList()) { StopCoroutines(b); if (b.awoken) Call(b, "OnDestroy"); }
                foreach (var c in g.components) c.destroyed = true;
                g.destroyed = true;
                objects.Remove(g);
            }
            else if (o is Transform t) DestroyNow(t.gameObject);
            else
            {
                if (o is MonoBehaviour b) { StopCoroutines(b); if (b.awoken) Call(b, "OnDestroy"); }
                o.destroyed = true;
                if (o is Component c) c.owner.components.Remove(c);
            }
        }

        internal static void KeepOnLoad(Object o)
        {
            if (o is GameObject g) g.keep = true;
            else if (o is Component c) c.owner.keep = true;
        }

        internal static AsyncOperation LoadAsync(string level)
        {
            var op = new AsyncOperation { level = level };
            loading.Add(op);
            return op;
        }

        // Replaces the scene as the engine does: every object not kept is destroyed, the new scene's
        // objects are made (by the builder the host gave for that name) and woken, and every object
        // is told the new scene's build index.
        internal static void LoadNow(string level)
        {
            foreach (var g in objects.Where(g => !g.keep).ToList()) DestroyNow(g);
            Application.loadedLevelName = level;
            // A name missing from Application.scenes gives index -1 and the level still loads
            // here, whereas Unity refuses to load a level that is not in the build settings.
            Application.loadedLevel = Array.IndexOf(Application.scenes, level);
            EngineHost.Host.Loaded.Add(level);
            Build(EngineHost.Host.Scenes.TryGetValue(level, out var scene) ? scene : null);
            foreach (var b in Behaviours().ToList())
                if (!b.destroyed) Call(b, "OnLevelWasLoaded", Application.loadedLevel);
        }

        internal static void Build(Action scene)
        {
            building = true;
            try { scene?.Invoke(); }
            finally { building = false; }
            WakeAll();
        }

        // The array is of the asked type, as the engine makes it, so a cast such as (Transform[]) holds.
        internal static Object[] FindObjectsOfType(Type type)
        {
            var found = Live().SelectMany(g => g.components).Where(c => !c.destroyed && type.IsInstanceOfType(c)).Cast<Object>()
                .Concat(Live().Where(g => type.IsInstanceOfType(g))).ToArray();
            if (!typeof(Object).IsAssignableFrom(type)) return found;
            var typed = (Object[])Array.CreateInstance(type, found.Length);
            Array.Copy(found, typed, found.Length);
            return typed;
        }

        // Copies an object as Instantiate does: the copy's references to parts of the original point
        // at the copy's own parts; the copy wakes at once, after prepare (if given) has set it up.
        internal static Object Instantiate(Object original, Vector3? position, Quaternion? rotation, Action<GameObject> prepare = null)
        {
            GameObject source = original is GameObject g ? g : ((Component)original).owner;
            var copy = (GameObject)source.Copy();
            copy.name = source.name + "(Clone)";
            copy.keep = false;
            var parts = new Dictionary<object, object> { [source] = copy };
            var fresh = new List<Component>();
            foreach (var c in source.components)
            {
                var n = (Component)c.Copy();
                n.owner = copy;
                n.Cloned();
                if (n is MonoBehaviour m) { m.awoken = false; m.started = false; }
                parts[c] = n;
                fresh.Add(n);
            }
            copy.components = new List<Component>(fresh);
            foreach (var n in fresh)
                for (var t = n.GetType(); t != typeof(Component) && t != null; t = t.BaseType)
                    foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (f.FieldType.IsClass && f.GetValue(n) is object v && parts.TryGetValue(v, out var mapped)) f.SetValue(n, mapped);
            if (position.HasValue) copy.transform.position = position.Value;
            if (rotation.HasValue) copy.transform.rotation = rotation.Value;
            objects.Add(copy);
            foreach (var n in fresh) if (n is Animation a) animations.Add(a);
            prepare?.Invoke(copy);
            if (!building && copy.activeSelf) foreach (var m in fresh.OfType<MonoBehaviour>()) Wake(m);
            return original is GameObject ? copy : parts[original] as Object;
        }
    }
}
