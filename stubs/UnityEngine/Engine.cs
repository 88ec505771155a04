// Stand-in for the Unity engine's player loop: lifecycle calls, scaled time, Invoke, coroutines,
// destruction, triggers and scene loading. The host registers the scenes and runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal sealed class Timer
        {
            public readonly MonoBehaviour owner;
            public readonly string method;
            public float due;
            public readonly float rate;
            public Timer(MonoBehaviour owner, string method, float due, float rate) { this.owner = owner; this.method = method; this.due = due; this.rate = rate; }
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        internal static readonly List<Timer> invokes = new List<Timer>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static bool building;
        static string pendingScene;

        static int frameCount;

        public static string sceneName { get; private set; }
        public static int sceneLoads { get; private set; }

        /// <summary>Registers a scene: the action builds its objects in code.</summary>
        public static void RegisterScene(string name, Action build) => scenes[name] = build;

        /// <summary>Empties the world and time, for a fresh start.</summary>
        public static void Reset()
        {
            foreach (GameObject go in objects.ToArray()) Kill(go);
            destroyQueue.Clear();
            invokes.Clear();
            coroutines.Clear();
            pendingScene = null;
            frameCount = 0;
            Time.Reset();
            Input.Reset();
            Application.isQuitting = false;
            AudioListener.pause = false;
            EventSystems.EventSystem.current.currentSelectedGameObject = null;
        }

        /// <summary>A live object by name, active or not (an active one first), for the host.</summary>
        public static GameObject FindAny(string name)
        {
            GameObject found = GameObject.Find(name);
            if (found != null) return found;
            foreach (GameObject go in Objects())
                if (go.name == name) return go;
            return null;
        }

        internal static IEnumerable<GameObject> Objects()
        {
            foreach (GameObject go in objects.ToArray())
                if (!go.destroyed) yield return go;
        }

        internal static void RequestScene(string name)
        {
            if (!scenes.ContainsKey(name)) throw new ArgumentException("Scene '" + name + "' is not registered");
            pendingScene = name;
        }

        /// <summary>Loads a scene now: every object not kept by DontDestroyOnLoad goes, then the scene is built.</summary>
        public static void LoadScene(string name)
        {
            Console.WriteLine("[scene] loading \"" + name + "\"");
            foreach (GameObject go in Objects())
                if (!go.keptOnLoad && go.transform.parent == null) Kill(go);
            EventSystems.EventSystem.current.currentSelectedGameObject = null;
            sceneName = name;
            sceneLoads++;
            int first = objects.Count;
            building = true;
            try { scenes[name](); }
            finally { building = false; }
            foreach (GameObject go in objects.GetRange(first, objects.Count - first))
                if (go.activeInHierarchy)
                    foreach (Component c in go.components.ToArray())
                        if (c is Behaviour b && !b.awoken) Activate(b);
        }

        /// <summary>Awake the first time, then OnEnable when enabled.</summary>
        internal static void Activate(Behaviour b)
        {
            if (building || b.destroyed) return;
            if (!b.awoken)
            {
                b.awoken = true;
                Call(b as MonoBehaviour, "Awake");
            }
            if (b.enabled && b.gameObject.activeInHierarchy) Call(b as MonoBehaviour, "OnEnable");
        }

        internal static void ActiveChanged(GameObject go, bool active)
        {
            if (building) return;
            foreach (Component c in go.components.ToArray())
            {
                if (!(c is Behaviour b)) continue;
                if (active) Activate(b);
                else if (b.awoken && b.enabled)
                {
                    Call(b as MonoBehaviour, "OnDisable");
                    StopCoroutines(b as MonoBehaviour);
                }
            }
            foreach (Transform child in go.transform)
                if (child.gameObject.activeSelf) ActiveChanged(child.gameObject, active);
        }

        /// <summary>
        /// Marks the object, its components and its children as destroyed and drops it from the
        /// live list without sending OnDisable or OnDestroy to any script, unlike Unity, which
        /// sends both to the scripts of a destroyed object.
        /// </summary>
        static void Kill(GameObject go)
        {
            go.destroyed = true;
            foreach (Component c in go.components) c.destroyed = true;
            foreach (Transform child in go.transform) Kill(child.gameObject);
            objects.Remove(go);
        }

        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>Calls a script's method by name, private ones included; nothing when it has none.</summary>
        internal static object Call(MonoBehaviour m, string name, object arg = null)
        {
            if (m is null) return null;
            var key = (m.GetType(), name);
            if (!methods.TryGetValue(key, out MethodInfo mi))
            {
                for (Type t = m.GetType(); t != null && mi == null; t = t.BaseType)
                    foreach (MethodInfo candidate in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (candidate.Name == name && candidate.GetParameters().Length <= 1) { mi = candidate; break; }
                methods[key] = mi;
            }
            if (mi == null) return null;
            try
            {
                return mi.Invoke(m, mi.GetParameters().Length == 0 ? null : new[] { arg });
            }
            catch (TargetInvocationException e)
            {
                // As in the engine, a script's exception is logged and the frame goes on.
                Exception inner = e.InnerException;
                Debug.LogError(inner.GetType().Name + ": " + inner.Message + " in " + m.GetType().Name + "." + name + "\n" + inner.StackTrace);
                return null;
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var co = new Coroutine { owner = owner, routine = routine };
            if (Advance(co)) coroutines.Add(co);
            return co;
        }

        internal static void StopCoroutines(MonoBehaviour owner) => coroutines.RemoveAll(co => co.owner == owner);

        static bool Advance(Coroutine co)
        {
            if (!co.routine.MoveNext()) return false;
            // Only WaitForSeconds waits on scaled time here. Any other yielded value, including a
            // Coroutine or a nested IEnumerator, resumes on the next frame, unlike Unity, which
            // waits for a nested routine to finish.
            co.resumeAt = co.routine.Current is WaitForSeconds w ? Time.time + w.seconds : 0;
            co.resumeFrame = frameCount + 1;
            return true;
        }

        /// <summary>Runs one frame of dt real seconds.</summary>
        public static void Step(float dt)
        {
            frameCount++;
            Time.Advance(dt);
            Input.NextFrame();
            var behaviours = new List<MonoBehaviour>();
            foreach (GameObject go in Objects())
                if (go.activeInHierarchy)
                    foreach (Component c in go.components)
                        if (c is MonoBehaviour b && b.awoken) behaviours.Add(b);
            foreach (MonoBehaviour b in behaviours)
                if (Live(b) && !b.started) { b.started = true; Call(b, "Start"); }
            // FixedUpdate runs exactly once a frame, just before Update, whatever dt is. Unity
            // runs it on a fixed timestep, so it may run zero or several times in one frame.
            foreach (string phase in new[] { "FixedUpdate", "Update" })
                foreach (MonoBehaviour b in behaviours)
                    if (Live(b) && b.started) Call(b, phase);
            foreach (Timer t in invokes.ToArray())
            {
                if (t.due > Time.time) continue;
                if (t.rate > 0) t.due += t.rate; else invokes.Remove(t);
                Call(t.owner, t.method);
            }
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (!coroutines.Contains(co) || co.resumeFrame > frameCount || co.resumeAt > Time.time) continue;
                if (!Advance(co)) coroutines.Remove(co);
            }
            foreach (MonoBehaviour b in behaviours)
                if (Live(b) && b.started) Call(b, "LateUpdate");
            EndOfFrame();
        }

        static bool Live(Behaviour b) => !b.destroyed && b.enabled && b.gameObject.activeInHierarchy;

        static void EndOfFrame()
        {
            foreach (Object o in destroyQueue.ToArray())
            {
                if (o is GameObject go)
                {
                    go.transform.parent = null;
                    Kill(go);
                }
                else if (o is Component c)
                {
                    c.destroyed = true;
                    c.gameObject.components.Remove(c);
                }
            }
            destroyQueue.Clear();
            if (pendingScene != null)
            {
                string name = pendingScene;
                pendingScene = null;
                LoadScene(name);
            }
            // After the load, so the unloaded scene's timers and coroutines go too.
            invokes.RemoveAll(t => t.owner.destroyed);
            coroutines.RemoveAll(co => co.owner.destroyed);
        }

        /// <summary>
        /// Sends OnTriggerEnter or OnTriggerExit to both objects' scripts, each with the other's
        /// collider; false when either is inactive or has no collider.
        /// </summary>
        public static bool Trigger(GameObject a, GameObject b, bool enter)
        {
            // Needs only a Collider on each side, with no Rigidbody or isTrigger check, unlike
            // Unity's physics, which sends trigger messages only when those are set.
            Collider ca = a.GetComponent<Collider>(), cb = b.GetComponent<Collider>();
            if (!a.activeInHierarchy || !b.activeInHierarchy || ca == null || cb == null) return false;
            string method = enter ? "OnTriggerEnter" : "OnTriggerExit";
            foreach (MonoBehaviour m in a.GetComponents<MonoBehaviour>()) Call(m, method, cb);
            foreach (MonoBehaviour m in b.GetComponents<MonoBehaviour>()) Call(m, method, ca);
            return true;
        }
    }

    public static class Time
    {
        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static float timeScale { get; set; } = 1f;

        internal static void Advance(float dt)
        {
            unscaledDeltaTime = dt;
            deltaTime = dt * timeScale;
            time += deltaTime;
        }

        internal static void Reset()
        {
            time = deltaTime = unscaledDeltaTime = 0;
            timeScale = 1f;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>The load happens at the end of the frame.</summary>
        public static void LoadScene(string sceneName) => Engine.RequestScene(sceneName);
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem
    {
        public static EventSystem current { get; } = new EventSystem();

        /// <summary>The last button clicked.</summary>
        public GameObject currentSelectedGameObject { get; set; }
    }
}
