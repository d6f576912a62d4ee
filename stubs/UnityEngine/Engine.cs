// Stand-in for the Unity engine (Unity is not rebuilt): time, input, audio, scenes, saved ints
// and the log, and Engine, the plain part that runs the scripts' messages and coroutines frame by
// frame for a host program.
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    public enum KeyCode
    {
        Escape
    }

    public static class Time
    {
        public static float timeScale = 1;

        public static float deltaTime { get; internal set; }
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key)
        {
            return Engine.heldKeys.Contains(key) && !Engine.keysHeldLastFrame.Contains(key);
        }
    }

    public static class AudioListener
    {
        public static float volume = 1;
        public static bool pause;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class AsyncOperation
    {
        internal int level;

        public bool allowSceneActivation = true;

        public bool isDone { get; internal set; }
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }

        public static void LoadLevel(int index)
        {
            Engine.nextLevel = index;
        }

        public static AsyncOperation LoadLevelAsync(int index)
        {
            AsyncOperation operation = new AsyncOperation { level = index };
            Engine.loading.Add(operation);
            return operation;
        }

        public static void OpenURL(string url)
        {
            Debug.Log("open url: " + url);
        }

        public static void Quit()
        {
            Debug.Log("quit");
            Engine.quit = true;
        }
    }

    /// <summary>
    /// Ints kept as key=value lines in the file that PLAYERPREFS_FILE names (default
    /// playerprefs.prefs in the working folder), read and written on each call.
    /// </summary>
    public static class PlayerPrefs
    {
        static string FilePath
        {
            get { return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.prefs"; }
        }

        static Dictionary<string, int> Read()
        {
            return File.Exists(FilePath)
                ? File.ReadAllLines(FilePath).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
                : new Dictionary<string, int>();
        }

        public static int GetInt(string key)
        {
            return Read().GetValueOrDefault(key);
        }

        public static void SetInt(string key, int value)
        {
            Dictionary<string, int> prefs = Read();
            prefs[key] = value;
            File.WriteAllLines(FilePath, prefs.Select(p => p.Key + "=" + p.Value));
        }
    }

    /// <summary>
    /// The host-facing part: the host registers scene builders, loads a scene, holds keys, sends
    /// physics messages and runs frames.
    /// </summary>
    public static class Engine
    {
        class Routine
        {
            internal MonoBehaviour owner;
            internal IEnumerator body;
            internal int frame;
            internal double until;
            internal AsyncOperation operation;
        }

        public static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        public static readonly HashSet<KeyCode> heldKeys = new HashSet<KeyCode>();
        internal static readonly HashSet<KeyCode> keysHeldLastFrame = new HashSet<KeyCode>();
        public static readonly List<GameObject> roots = new List<GameObject>();
        public static bool quit;

        internal static readonly List<Object> destroyQueue = new List<Object>();
        internal static readonly List<AsyncOperation> loading = new List<AsyncOperation>();
        internal static int? nextLevel;
        static readonly List<Routine> routines = new List<Routine>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        static bool building;
        static bool opened;
        static int frameCount;
        static double scaledTime;

        /// <summary>
        /// Back to the state of a new process: no scene, no pending load, Unity's starting values.
        /// </summary>
        public static void Reset()
        {
            scenes.Clear();
            heldKeys.Clear();
            keysHeldLastFrame.Clear();
            roots.Clear();
            destroyQueue.Clear();
            loading.Clear();
            routines.Clear();
            nextLevel = null;
            opened = false;
            quit = false;
            Time.timeScale = 1;
            AudioListener.volume = 1;
            AudioListener.pause = false;
        }

        /// <summary>
        /// One frame: Start for new live components, Update, the coroutines, then the end of the
        /// frame (destroys and a scene swap).
        /// </summary>
        public static void Frame(float seconds)
        {
            if (!opened)
            {
                Open(seconds);
            }
            opened = false;
            Component[] components = StartNew();
            foreach (Component c in components.Where(c => c.live && c.started))
            {
                Send(c, "Update", null);
            }
            foreach (Routine r in routines.ToArray())
            {
                if (routines.Contains(r) && r.frame < frameCount && scaledTime >= r.until - 1e-6 && (r.operation == null || r.operation.isDone))
                {
                    Advance(r);
                }
            }
            keysHeldLastFrame.Clear();
            keysHeldLastFrame.UnionWith(heldKeys);
            EndOfFrame(seconds);
        }

        static void Open(float seconds)
        {
            frameCount++;
            Time.deltaTime = seconds * Time.timeScale;
            scaledTime += Time.deltaTime;
        }

        /// <summary>
        /// Start for the live components not yet started; returns the components as they stood
        /// before.
        /// </summary>
        static Component[] StartNew()
        {
            Component[] components = Objects().SelectMany(o => o.components).ToArray();
            foreach (Component c in components.Where(c => c.live && !c.started))
            {
                c.started = true;
                Send(c, "Start", null);
            }
            return components;
        }

        /// <summary>
        /// Sends a message to every script on the object, disabled ones included, as Unity's
        /// physics does.
        /// </summary>
        public static void Send(GameObject target, string message, object argument)
        {
            foreach (Component c in target.components.ToArray())
            {
                Send(c, message, argument);
            }
        }

        /// <summary>
        /// Every object of the loaded scene, parents before their children.
        /// </summary>
        public static IEnumerable<GameObject> Objects()
        {
            return roots.ToArray().SelectMany(Tree);
        }

        static IEnumerable<GameObject> Tree(GameObject root)
        {
            yield return root;
            for (int i = 0; i < root.transform.childCount; i++)
            {
                foreach (GameObject o in Tree(root.transform.GetChild(i).gameObject))
                {
                    yield return o;
                }
            }
        }

        static void Send(Component c, string message, object argument)
        {
            Type type = c.GetType();
            if (!messages.TryGetValue((type, message), out MethodInfo method))
            {
                method = messages[(type, message)] = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            }
            try
            {
                method?.Invoke(c, method.GetParameters().Length == 0 ? null : new[] { argument });
            }
            catch (TargetInvocationException e)
            {
                Debug.Log(type.Name + "." + message + ": " + e.InnerException);
            }
        }

        /// <summary>
        /// Awake once the object is first active, then OnEnable or OnDisable when the component's
        /// live state changes.
        /// </summary>
        internal static void Wake(Component c)
        {
            if (building)
            {
                return;
            }
            bool active = c.gameObject.activeInHierarchy && c.gameObject.components.Contains(c);
            if (active && !c.awoken)
            {
                c.awoken = true;
                Send(c, "Awake", null);
            }
            bool live = active && (!(c is Behaviour b) || b.enabled);
            if (live != c.live)
            {
                c.live = live;
                Send(c, live ? "OnEnable" : "OnDisable", null);
            }
        }

        internal static void Refresh(GameObject o)
        {
            if (building)
            {
                return;
            }
            foreach (Component c in o.components.ToArray())
            {
                Wake(c);
            }
            if (!o.activeInHierarchy)
            {
                routines.RemoveAll(r => r.owner.gameObject == o);
            }
            for (int i = 0; i < o.transform.childCount; i++)
            {
                Refresh(o.transform.GetChild(i).gameObject);
            }
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            Routine r = new Routine { owner = owner, body = body };
            routines.Add(r);
            Advance(r);
        }

        /// <summary>
        /// Runs the coroutine to its next yield: null waits a frame, WaitForSeconds scaled time,
        /// an AsyncOperation until it is done.
        /// </summary>
        static void Advance(Routine r)
        {
            bool more;
            try
            {
                more = r.body.MoveNext();
            }
            catch (Exception e)
            {
                Debug.Log(r.owner.GetType().Name + " coroutine: " + e);
                more = false;
            }
            if (!more)
            {
                routines.Remove(r);
                return;
            }
            r.frame = frameCount;
            r.until = r.body.Current is WaitForSeconds wait ? scaledTime + wait.seconds : 0;
            r.operation = r.body.Current as AsyncOperation;
        }

        static void EndOfFrame(float seconds)
        {
            foreach (Object o in destroyQueue.ToArray())
            {
                if (o is Component c)
                {
                    c.gameObject.components.Remove(c);
                    Wake(c);
                    routines.RemoveAll(r => r.owner == c);
                }
                else if (o is GameObject g)
                {
                    g.SetActive(false);
                    g.transform.parent = null;
                    roots.Remove(g);
                }
            }
            destroyQueue.Clear();
            AsyncOperation operation = loading.FirstOrDefault(a => a.allowSceneActivation);
            if (nextLevel == null && operation == null)
            {
                return;
            }
            int level = nextLevel ?? operation.level;
            nextLevel = null;
            if (operation != null && level == operation.level)
            {
                operation.isDone = true;
                loading.Remove(operation);
            }
            LoadScene(level);
            // A new scene has run Start before any tap, key or touch reaches it, so the next frame
            // opens now with its Start; the next Frame goes on from Update.
            Open(seconds);
            opened = true;
            StartNew();
        }

        /// <summary>
        /// Swaps the scene: OnDisable for the old objects, then the whole new scene is built before
        /// any of its Awake runs.
        /// </summary>
        static void LoadScene(int level)
        {
            foreach (GameObject o in roots.ToArray())
            {
                o.SetActive(false);
            }
            roots.Clear();
            routines.Clear();
            building = true;
            scenes[level]();
            building = false;
            Application.loadedLevel = level;
            foreach (GameObject o in roots.ToArray())
            {
                Refresh(o);
            }
        }
    }
}
