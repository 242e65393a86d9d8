// Stand-in for the Unity engine's core: objects, components, behaviours with coroutines, transforms,
// and the frame loop that Unity runs. Engine is not Unity's: it is what the host calls to run frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>Every object of the loaded scenes, in the order it was made.</summary>
        public static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>Starts afresh, as a new run of the program does.</summary>
        public static void Reset()
        {
            objects.Clear();
            coroutines.Clear();
            touching.Clear();
            Time.time = 0;
            Time.frameCount = 0;
            Input.Reset();
            Cursor.lockState = CursorLockMode.None;
            Cursor.visible = true;
            Screen.SetResolution(1920, 1080, true);
            Screen.EndFrame();
            QualitySettings.SetQualityLevel(2);
            PlayerPrefs.Reload();
            SceneManager.Reset();
            Application.quitRequested = false;
        }

        /// <summary>Runs one frame; returns true when a scene was loaded at its end.</summary>
        public static bool Frame()
        {
            Time.frameCount++;
            Time.time += Time.deltaTime;
            List<MonoBehaviour> ready = Behaviours().Where(b => !b.started).ToList();
            foreach (MonoBehaviour b in ready)
                b.started = true;
            // Awake runs at the start of the first frame after the object is made, just before
            // Start; Unity calls Awake as soon as the object is loaded or instantiated.
            foreach (MonoBehaviour b in ready)
                Send(b, "Awake");
            foreach (MonoBehaviour b in ready)
                Send(b, "Start");
            // FixedUpdate runs exactly once per frame here; Unity runs it on its own fixed time
            // step, zero or several times per frame.
            SendAll("FixedUpdate");
            Triggers();
            SendAll("Update");
            foreach (Coroutine c in coroutines.ToList())
                if (coroutines.Contains(c) && c.Due)
                    c.Step();
            SendAll("LateUpdate");
            Input.EndFrame();
            Screen.EndFrame();
            return LoadScene();
        }

        static IEnumerable<MonoBehaviour> Behaviours() =>
            objects.ToList().SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => b.isActiveAndEnabled);

        static void SendAll(string method)
        {
            foreach (MonoBehaviour b in Behaviours().Where(b => b.started).ToList())
                if (b.isActiveAndEnabled)
                    Send(b, method);
        }

        /// <summary>Calls a behaviour's method by name, as Unity's messages do; an error is printed and play goes on.</summary>
        internal static void Send(MonoBehaviour behaviour, string method, params object[] args)
        {
            (Type, string) key = (behaviour.GetType(), method);
            if (!methods.TryGetValue(key, out MethodInfo info))
                methods[key] = info = key.Item1.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try
            {
                info?.Invoke(behaviour, args);
            }
            catch (TargetInvocationException e)
            {
                Log(e.InnerException);
            }
        }

        internal static void Log(Exception e) => Console.WriteLine(e.GetType().Name + ": " + e.Message);

        /// <summary>Each pair of overlapping spheres, one at least a trigger, gets Enter, then Stay, then Exit.</summary>
        static void Triggers()
        {
            List<Collider> colliders = objects.Where(o => o.activeInHierarchy)
                .SelectMany(o => o.components.OfType<Collider>()).Where(c => c.enabled).ToList();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    if ((a.isTrigger || b.isTrigger) &&
                        (a.transform.position - b.transform.position).magnitude <= a.radius + b.radius)
                    {
                        bool stay = touching.Contains((a, b)) || touching.Contains((b, a));
                        now.Add((a, b));
                        Message(a, b, stay ? "OnTriggerStay" : "OnTriggerEnter");
                    }
                }
            foreach ((Collider a, Collider b) in touching)
                if (!now.Contains((a, b)) && !now.Contains((b, a)))
                    Message(a, b, "OnTriggerExit");
            touching = now;
        }

        static void Message(Collider a, Collider b, string method)
        {
            foreach (MonoBehaviour m in a.gameObject.components.OfType<MonoBehaviour>().Where(m => m.isActiveAndEnabled).ToList())
                Send(m, method, b);
            foreach (MonoBehaviour m in b.gameObject.components.OfType<MonoBehaviour>().Where(m => m.isActiveAndEnabled).ToList())
                Send(m, method, a);
        }

        /// <summary>Ends the frame with the load asked for: all but the kept objects go, then the scene is built.</summary>
        static bool LoadScene()
        {
            if (SceneManager.next == null)
                return false;
            objects.RemoveAll(o => !o.Root.kept);
            coroutines.RemoveAll(c => !objects.Contains(c.owner.gameObject));
            touching.Clear();
            SceneManager.Build();
            return true;
        }
    }

    public class Object
    {
        public string name;

        /// <summary>Copies the component's object with its children and components; returns the copy's component.</summary>
        public static T Instantiate<T>(T original) where T : Component
        {
            GameObject copy = Copy(original.gameObject, null);
            return (T)copy.components[original.gameObject.components.IndexOf(original)];
        }

        static GameObject Copy(GameObject from, Transform parent)
        {
            // The copy keeps the original's name; Unity's Instantiate appends "(Clone)".
            var copy = new GameObject(from.name) { tag = from.tag };
            copy.SetActive(from.activeSelf);
            copy.components.Clear();
            foreach (Component c in from.components)
            {
                // Each component is copied shallowly, so a field referring to an object in the
                // copied hierarchy still points to the original's; Unity's Instantiate remaps such
                // references to the copies.
                Component k = c.Copy();
                k.gameObject = copy;
                copy.components.Add(k);
                if (k is Transform t)
                {
                    copy.transform = t;
                    t.children = new List<Transform>();
                    t.parent = parent;
                    parent?.children.Add(t);
                }
                if (k is MonoBehaviour m)
                    m.started = false;
            }
            foreach (Transform child in from.transform.children)
                Copy(child.gameObject, copy.transform);
            return copy;
        }

        /// <summary>
        /// Only a GameObject is accepted, and a component throws InvalidCastException; Unity also
        /// accepts a component and keeps its GameObject.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) => ((GameObject)target).kept = true;
    }

    public class GameObject : Object
    {
        /// <summary>
        /// Any string is accepted as a tag; Unity throws for a tag that is not defined in its tag
        /// list.
        /// </summary>
        public string tag = "Untagged";
        public Transform transform;
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeSelf { get; private set; } = true;

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        internal GameObject Root => transform.parent == null ? this : transform.parent.gameObject.Root;

        /// <summary>
        /// Only the flag changes, and no OnEnable or OnDisable is sent, unlike Unity.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        /// <summary>Adding a RectTransform replaces the object's Transform, as it does on a UI object.</summary>
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            if (component is Transform t)
            {
                components.Remove(transform);
                transform = t;
            }
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>The first active object of the loaded scenes with that name.</summary>
        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public T GetComponentInChildren<T>()
        {
            T found = GetComponent<T>();
            for (int i = 0; found == null && i < transform.childCount; i++)
                found = transform.GetChild(i).GetComponentInChildren<T>();
            return found;
        }

        internal Component Copy() => (Component)MemberwiseClone();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
        public bool isActiveAndEnabled => enabled && gameObject.activeInHierarchy;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        /// <summary>Runs the routine to its first yield at once, then on in later frames.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var coroutine = new Coroutine { owner = this, routine = routine };
            Engine.coroutines.Add(coroutine);
            coroutine.Step();
            return coroutine;
        }

        public void StopCoroutine(Coroutine routine) => Engine.coroutines.Remove(routine);

        public void Invoke(string methodName, float time) => StartCoroutine(Later(methodName, time));

        IEnumerator Later(string methodName, float time)
        {
            yield return new WaitForSeconds(time);
            Engine.Send(this, methodName);
        }
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        /// <summary>
        /// A coroutine of an inactive object waits and carries on once the object is active again;
        /// Unity stops coroutines when their object is deactivated.
        /// </summary>
        int frame;
        float time;

        /// <summary>yield return null waits for the next frame, WaitForSeconds for its time.</summary>
        internal bool Due => owner.gameObject.activeInHierarchy && Time.frameCount > frame && Time.time >= time;

        internal void Step()
        {
            try
            {
                if (!routine.MoveNext())
                {
                    Engine.coroutines.Remove(this);
                    return;
                }
            }
            catch (Exception e)
            {
                Engine.Log(e);
                Engine.coroutines.Remove(this);
                return;
            }
            frame = Time.frameCount;
            time = routine.Current is WaitForSeconds wait ? Time.time + wait.seconds : 0;
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class AsyncOperation
    {
        public bool isDone { get; internal set; }
    }

    public class Transform : Component
    {
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Transform parent { get; internal set; }
        internal List<Transform> children = new List<Transform>();

        /// <summary>The world position, which follows the parent's position and rotation.</summary>
        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
            set => localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position);
        }

        public Quaternion rotation => parent == null ? localRotation : parent.rotation * localRotation;
        public Vector3 right => rotation * Vector3.right;
        public Vector3 forward => rotation * Vector3.forward;
        public int childCount => children.Count;

        public Transform GetChild(int index) => children[index];

        /// <summary>
        /// Only the exact name of a direct child matches; Unity's Transform.Find also takes a path
        /// such as "a/b".
        /// </summary>
        public Transform Find(string n) => children.FirstOrDefault(c => c.gameObject.name == n);

        public void Rotate(Vector3 eulers) => localRotation = localRotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z);

        /// <summary>Keeps the world position unless told otherwise, as Unity's SetParent does.</summary>
        public void SetParent(Transform p, bool worldPositionStays = true)
        {
            Vector3 world = position;
            parent?.children.Remove(this);
            parent = p;
            p?.children.Add(this);
            if (worldPositionStays)
                position = world;
        }
    }

    public class RectTransform : Transform
    {
    }
}
