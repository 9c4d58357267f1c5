// Stand-in for the Unity engine (UnityEngine), which can't run here: only the members that the
// scripts and the console host call, run by Engine.Step one frame at a time.
using System.Collections;
using System.Reflection;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
        /// <summary>
        /// At zero magnitude this divides by zero and gives NaN parts. Unity's normalized returns
        /// the zero vector for a vector that short.
        /// </summary>
        public Vector3 normalized => new Vector3(x / magnitude, y / magnitude, z / magnitude);

        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

        public override string ToString() => FormattableString.Invariant($"({x:F2}, {y:F2}, {z:F2})");
    }

    public class GameObject
    {
        public string name;
        /// <summary>
        /// Any string is accepted as a tag in this stub. Unity throws when a tag is set that isn't
        /// defined in the project.
        /// </summary>
        public string tag = "Untagged";
        public Transform transform;
        readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Engine.objects.Add(this);
        }

        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public GameObject gameObject => this;

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            // A UI graphic turns its object's Transform into a RectTransform.
            if (component is UI.Graphic && !(transform is RectTransform))
                transform = new RectTransform { gameObject = this };
            if (component is MonoBehaviour script)
            {
                Engine.scripts.Add(script);
                Engine.Wake();
            }
            return component;
        }

        /// <summary>
        /// The Transform isn't in the components list, so GetComponent&lt;Transform&gt;() gives
        /// null in this stub. Unity returns the object's Transform.
        /// </summary>
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public Component GetComponent(string type) => components.Find(c => c.GetType().Name == type);

        public void SetActive(bool value)
        {
            activeSelf = value;
            if (value)
                Engine.Wake();
            else
                Engine.routines.RemoveAll(r => !r.owner.gameObject.activeInHierarchy);
        }

        public static GameObject Find(string name) => Engine.objects.Find(o => o.name == name && o.activeInHierarchy);

        public void SendMessage(string methodName, object value)
        {
            bool received = false;
            foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList())
                received |= script.Call(methodName, value);
            if (!received)
                Debug.Log("SendMessage " + methodName + " has no receiver!");
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string name => gameObject.name;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Vector3 forward = new Vector3(0, 0, 1);
        public Transform parent;

        public void LookAt(Transform target)
        {
            Vector3 direction = target.position - position;
            if (direction.magnitude > 0)
                forward = direction.normalized;
        }
    }

    public class RectTransform : Transform
    {
    }

    public class Collider : Component
    {
    }

    public class Collision
    {
        public Collision(GameObject gameObject) => this.gameObject = gameObject;

        public GameObject gameObject { get; }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class Coroutine
    {
        internal readonly MonoBehaviour owner;
        readonly IEnumerator body;
        double until;
        int frame;

        internal Coroutine(MonoBehaviour owner, IEnumerator body)
        {
            this.owner = owner;
            this.body = body;
        }

        internal bool due => Engine.frame > frame && Engine.time >= until - Engine.epsilon;

        // Runs to the next yield: null waits a frame, WaitForSeconds that many scaled seconds.
        internal void Next()
        {
            if (!body.MoveNext())
            {
                Engine.routines.Remove(this);
                return;
            }
            frame = Engine.frame;
            until = body.Current is WaitForSeconds wait ? Engine.time + wait.seconds : 0;
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool awake, started;

        public void Invoke(string methodName, float time) => Engine.invokes.Add((this, Engine.time + time, methodName));

        public Coroutine StartCoroutine(string methodName)
        {
            var body = (IEnumerator)GetType().GetMethod(methodName, Engine.any).Invoke(this, null);
            var routine = new Coroutine(this, body);
            Engine.routines.Add(routine);
            routine.Next();
            return routine;
        }

        // Calls a method by name, with the value where it takes one; an exception is logged, as Unity does.
        internal bool Call(string method, object value = null)
        {
            MethodInfo m = GetType().GetMethod(method, Engine.any);
            if (m == null)
                return false;
            try
            {
                m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value });
            }
            catch (TargetInvocationException e)
            {
                Debug.Log(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
            }
            return true;
        }
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime { get; internal set; }
    }

    public static class Mathf
    {
        public static float Round(float f) => MathF.Round(f);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        public static void OpenURL(string url) => Console.WriteLine("open " + url);

        public static void Quit()
        {
            Console.WriteLine("application quits");
            Engine.quit = true;
        }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public static class PlayerPrefs
    {
        // Stand-in only: the saved values, in memory.
        public static readonly SortedDictionary<string, int> saved = new SortedDictionary<string, int>();

        public static int GetInt(string key) => saved.GetValueOrDefault(key);

        public static void SetInt(string key, int value) => saved[key] = value;

        public static void DeleteAll() => saved.Clear();
    }

    /// <summary>
    /// Stand-in only: the player loop. Step runs one frame: Start and Update, then due invokes and
    /// coroutines, then a pending scene load.
    /// </summary>
    public static class Engine
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static bool quit;
        internal static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
        internal static readonly List<(MonoBehaviour owner, double due, string method)> invokes = new List<(MonoBehaviour, double, string)>();
        internal static readonly List<Coroutine> routines = new List<Coroutine>();
        internal static readonly BindingFlags any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        internal const double epsilon = 1e-4;
        internal static double time;
        internal static int frame;
        internal static bool inFrame;

        public static void Step(float seconds)
        {
            inFrame = true;
            Time.deltaTime = seconds * Time.timeScale;
            foreach (MonoBehaviour script in scripts.Where(s => !s.started && s.gameObject.activeInHierarchy).ToList())
            {
                script.started = true;
                script.Call("Start");
            }
            foreach (MonoBehaviour script in scripts.Where(s => s.gameObject.activeInHierarchy).ToList())
                script.Call("Update");
            time += Time.deltaTime;
            frame++;
            foreach (var invoke in invokes.Where(i => i.due <= time + epsilon).OrderBy(i => i.due).ToList())
            {
                invokes.Remove(invoke);
                invoke.owner.Call(invoke.method);
            }
            foreach (Coroutine routine in routines.ToList())
                if (routines.Contains(routine) && routine.due)
                    routine.Next();
            inFrame = false;
            SceneManager.LoadPending();
        }

        /// <summary>A new run: time, settings, saved values and ads as a fresh start has them.</summary>
        public static void Reset()
        {
            time = 0;
            frame = 0;
            quit = false;
            Time.timeScale = 1;
            AudioListener.volume = 1;
            PlayerPrefs.DeleteAll();
            Advertisement.gameId = null;
        }

        // Awake runs once, when the script's object is first active.
        internal static void Wake()
        {
            foreach (MonoBehaviour script in scripts.Where(s => !s.awake && s.gameObject.activeInHierarchy).ToList())
            {
                script.awake = true;
                script.Call("Awake");
            }
        }

        internal static void Clear()
        {
            objects.Clear();
            scripts.Clear();
            invokes.Clear();
            routines.Clear();
        }
    }
}
