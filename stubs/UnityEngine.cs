// Stand-in for Unity's engine (UnityEngine): GameObjects with components, coroutines and a frame
// loop that Host.Frame plays. No rendering, physics or editor; only what the scripts and the
// example call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        internal bool IsDestroyed;

        // Like Unity's, an object reads as null once destroyed.
        public static implicit operator bool(Object o)
        {
            return (object)o != null && !o.IsDestroyed;
        }

        public static bool operator ==(Object a, Object b)
        {
            return a ? ReferenceEquals(a, b) : !b;
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return base.Equals(other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public static void Destroy(Object o)
        {
            o.IsDestroyed = true;
            if (o is Component component)
            {
                component.gameObject.Components.Remove(component);
            }

            if (o is GameObject gameObject)
            {
                Host.Objects.Remove(gameObject);
                gameObject.Components.ForEach(item => item.IsDestroyed = true);
                gameObject.Children.ForEach(Destroy);
            }
        }

        public static void DestroyObject(Object o)
        {
            Destroy(o);
        }

        public static void DontDestroyOnLoad(Object o)
        {
            ((o as Component)?.gameObject ?? (GameObject)o).Kept = true;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return Host.Objects.SelectMany(item => item.Components).OfType<T>().FirstOrDefault();
        }
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform;

        internal readonly List<Component> Components = new List<Component>();
        internal bool Kept;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Host.Objects.Add(this);
        }

        /// <summary>
        /// Adds the component and runs its Awake at once, as Unity does.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            Components.Add(component);
            Host.Send(component, "Awake");
            return component;
        }

        public T GetComponent<T>() where T : class
        {
            return Components.OfType<T>().FirstOrDefault();
        }

        public T GetComponentInChildren<T>() where T : class
        {
            return GetComponent<T>() ?? Children.Select(item => item.GetComponentInChildren<T>()).FirstOrDefault(item => item != null);
        }

        /// <summary>
        /// The objects whose transform's parent is this one's, by reference, so it holds while this
        /// one is being destroyed.
        /// </summary>
        internal List<GameObject> Children
        {
            get { return Host.Objects.Where(item => ReferenceEquals(item.transform.parent, transform)).ToList(); }
        }

        /// <summary>
        /// Calls the named method with no arguments on every component that has it, as animation
        /// events and the editor do.
        /// </summary>
        public void SendMessage(string methodName)
        {
            Components.ToList().ForEach(item => Host.Send(item, methodName));
        }

        public static GameObject Find(string name)
        {
            return Host.Objects.FirstOrDefault(item => item.name == name);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return Host.Objects.FirstOrDefault(item => item.tag == tag);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>() where T : class
        {
            return gameObject.GetComponent<T>();
        }

        public T GetComponentInChildren<T>() where T : class
        {
            return gameObject.GetComponentInChildren<T>();
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Transform parent;

        /// <summary>
        /// Local to world space by this transform's scale and position; rotation is not kept.
        /// </summary>
        public Vector3 TransformPoint(Vector3 point)
        {
            return position + new Vector3(point.x * localScale.x, point.y * localScale.y, point.z * localScale.z);
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool IsStarted;

        public void StartCoroutine(IEnumerator routine)
        {
            Host.StartCoroutine(this, routine);
        }

        public void StartCoroutine(string methodName)
        {
            Host.StartCoroutine(this, (IEnumerator)Host.Send(this, methodName));
        }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float Seconds;

        public WaitForSeconds(float seconds)
        {
            Seconds = seconds;
        }
    }

    /// <summary>
    /// A scene load that runs over frames: half of it each frame, then the scene loads.
    /// </summary>
    public sealed class AsyncOperation
    {
        public float progress;
        public bool isDone;

        private readonly Action _load;

        internal AsyncOperation(Action load)
        {
            _load = load;
            Host.Operations.Add(this);
        }

        internal void Step()
        {
            progress = Math.Min(1f, progress + 0.5f);
            if (progress >= 1f)
            {
                isDone = true;
                Host.Operations.Remove(this);
                _load();
            }
        }
    }

    /// <summary>
    /// Unity's part: holds the live objects and plays frames.
    /// </summary>
    public static class Host
    {
        internal static readonly List<GameObject> Objects = new List<GameObject>();
        internal static readonly List<AsyncOperation> Operations = new List<AsyncOperation>();

        private static readonly List<Routine> Routines = new List<Routine>();

        private sealed class Routine
        {
            public MonoBehaviour Owner;
            public IEnumerator Body;
            public float ResumeAt;
            public AsyncOperation Operation;
        }

        /// <summary>
        /// One frame: time advances, scene loads go on, new components get Start, live ones Update,
        /// coroutines resume, then LateUpdate; the frame's input is then cleared.
        /// </summary>
        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            Operations.ToList().ForEach(item => item.Step());

            List<MonoBehaviour> behaviours = Objects.SelectMany(item => item.Components).OfType<MonoBehaviour>().ToList();
            foreach (MonoBehaviour behaviour in behaviours.Where(item => !item.IsStarted))
            {
                behaviour.IsStarted = true;
                Send(behaviour, "Start");
            }

            behaviours.ForEach(item => Send(item, "Update"));
            foreach (Routine routine in Routines.ToList())
            {
                bool isWaiting = Time.time < routine.ResumeAt || (routine.Operation != null && !routine.Operation.isDone);
                if (!routine.Owner || (!isWaiting && !Advance(routine)))
                {
                    Routines.Remove(routine);
                }
            }

            behaviours.ForEach(item => Send(item, "LateUpdate"));
            Input.Clear();
        }

        /// <summary>
        /// Destroys every object and sets the engine's state back, between tests.
        /// </summary>
        public static void Reset()
        {
            Objects.ToList().ForEach(Object.Destroy);
            Operations.Clear();
            Routines.Clear();
            Time.time = 0;
            Input.Clear();
            Screen.orientation = default;
            Screen.currentResolution = default;
            PlayerPrefs.Values.Clear();
            Application.OpenedUrls.Clear();
            Application.isPlaying = true;
            RenderSettings.ambientSkyColor = default;
            SceneManagement.SceneManager.Reset();
        }

        /// <summary>
        /// Sets a field as Unity's serializer does from a scene, private [SerializeField] ones too.
        /// </summary>
        public static void SetSerializedField(Object target, string fieldName, object value)
        {
            target.GetType().GetField(fieldName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .SetValue(target, value);
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            Routine routine = new Routine { Owner = owner, Body = body };
            if (Advance(routine))
            {
                Routines.Add(routine);
            }
        }

        private static bool Advance(Routine routine)
        {
            if (!routine.Body.MoveNext())
            {
                return false;
            }

            routine.ResumeAt = routine.Body.Current is WaitForSeconds wait ? Time.time + wait.Seconds : 0;
            routine.Operation = routine.Body.Current as AsyncOperation;
            return true;
        }

        /// <summary>
        /// Calls a component's method with no arguments by name, public or not, when it is alive
        /// and has one.
        /// </summary>
        internal static object Send(Component target, string methodName)
        {
            MethodInfo method = target.GetType().GetMethod(methodName,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            return target && method != null
                ? method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, null, null)
                : null;
        }
    }
}
