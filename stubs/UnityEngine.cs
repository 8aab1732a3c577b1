// Stand-in for the Unity engine's object model, written for this project (Unity is not on any
// registry): objects, components, the script lifecycle, coroutines and the scene. It calls the
// scripts' messages (Awake, OnEnable, Start, Update, ...) by name, as the engine does, and lets a
// host drive it through Engine.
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

        public override string ToString() => name;

        /// <summary>
        /// Only a GameObject is removed here, and at once, together with its children; a component
        /// passed in is ignored. Unity destroys components too, and delays every destruction until
        /// after the current Update loop.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject go) Engine.Remove(go);
        }

        /// <summary>A copy with its own transform, tag and active state, the components copied
        /// onto it; their references to the original object now name the copy.</summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            // Only a GameObject original works here, while Unity also accepts a component and
            // clones its object. Children are not copied, and only fields that point straight at
            // the source object or its transform are redirected; Unity clones the whole hierarchy
            // and remaps references inside it.
            var source = original as GameObject;
            var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
            copy.SetActive(source.activeSelf);
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localRotation = source.transform.localRotation;
            copy.transform.localScale = source.transform.localScale;
            foreach (var c in source.components.Skip(1))
            {
                var clone = c.Clone(copy);
                foreach (var f in clone.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    if (ReferenceEquals(f.GetValue(clone), source)) f.SetValue(clone, copy);
                    else if (ReferenceEquals(f.GetValue(clone), source.transform)) f.SetValue(clone, copy.transform);
                }
                copy.Attach(clone);
            }
            Engine.Enable(copy);
            return copy as T;
        }

        public static void DontDestroyOnLoad(Object target)
        {
            ((target as Component)?.gameObject ?? (GameObject)target).kept = true;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool inScene, kept;
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            Attach(transform);
            Engine.Add(this);
        }

        public bool activeInHierarchy => inScene && activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public bool CompareTag(string tag) => this.tag == tag;

        public void SetActive(bool value)
        {
            if (value == activeSelf) return;
            bool was = activeInHierarchy;
            activeSelf = value;
            if (was == activeInHierarchy) return;
            if (value) Engine.Enable(this); else Engine.Disable(this);
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        public T AddComponent<T>() where T : Component, new() => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            Attach(c);
            if (activeInHierarchy && c is MonoBehaviour mb) Engine.Wake(mb);
            return c;
        }

        internal void Attach(Component c)
        {
            c.gameObject = this;
            c.name = name;
            components.Add(c);
        }

        public static GameObject FindGameObjectWithTag(string tag) =>
            Engine.objects.FirstOrDefault(o => o.activeInHierarchy && o.tag == tag);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public bool CompareTag(string tag) => gameObject.CompareTag(tag);
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        internal Component Clone(GameObject owner)
        {
            var c = (Component)MemberwiseClone();
            c.gameObject = owner;
            return c;
        }
    }

    public class Transform : Component
    {
        Transform parentXform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);

        public Transform parent
        {
            get => parentXform;
            // Setting the parent here keeps the local position and rotation, so the world position
            // moves. Unity's parent setter keeps the world position, rotation and scale instead.
            set
            {
                bool was = gameObject.activeInHierarchy;
                parentXform?.children.Remove(this);
                parentXform = value;
                value?.children.Add(this);
                if (was && !gameObject.activeInHierarchy) Engine.Disable(gameObject);
                else if (!was && gameObject.activeInHierarchy) Engine.Enable(gameObject);
            }
        }

        public Vector3 position
        {
            // The parents' scale is left out here, unlike Unity, whose world position includes it.
            get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
            set => localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position);
        }

        public Quaternion rotation => parent == null ? localRotation : parent.rotation * localRotation;
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// Changing this field sends no OnEnable or OnDisable here, unlike Unity.
        /// </summary>
        public bool enabled = true;
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal double resumeAt;
        internal int frame;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public Coroutine StartCoroutine(IEnumerator routine) => Engine.Run(this, routine);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class WaitForSecondsRealtime
    {
        internal readonly float seconds;
        public WaitForSecondsRealtime(float seconds) { this.seconds = seconds; }
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    /// <summary>The engine's part that the host drives: scenes, frames and contact events.</summary>
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static bool loading;
        static int frameCount;
        internal static double realTime;
        internal static string activeScene, pendingScene;

        public static IEnumerable<GameObject> Objects => objects;

        /// <summary>An asset such as a prefab: an object outside the scene, to be instantiated.</summary>
        public static GameObject Asset(string name, string tag)
        {
            var go = new GameObject(name) { tag = tag };
            objects.Remove(go);
            go.inScene = false;
            return go;
        }

        /// <summary>Registers the code that builds a scene; LoadScene(name) builds it again.</summary>
        public static void RegisterScene(string name, Action build) => scenes[name] = build;

        /// <summary>Builds the named scene with no messages, then wakes each active object.</summary>
        public static void OpenScene(string name)
        {
            activeScene = name;
            int first = objects.Count;
            loading = true;
            scenes[name]();
            loading = false;
            foreach (var go in objects.Skip(first).ToList())
                if (go.activeInHierarchy) Enable(go, false);
        }

        /// <summary>One frame of 'step' real seconds: Start, FixedUpdate with the physics step,
        /// Update, coroutines, LateUpdate, then a pending scene load.</summary>
        public static void Frame(float step)
        {
            frameCount++;
            realTime += step;
            Time.deltaTime = Time.fixedDeltaTime = step * Time.timeScale;
            Time.now += Time.deltaTime;
            foreach (var mb in Behaviours().Where(b => !b.started).ToList())
            {
                if (!mb.gameObject.activeInHierarchy) continue;
                mb.started = true;
                Call(mb, "Start", null);
            }
            Send("FixedUpdate");
            // Bodies here only move by their velocity, once per frame, with no gravity, forces or
            // collisions, unlike Unity's physics.
            foreach (var body in objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Rigidbody>()).ToList())
                if (body != null && !body.isKinematic)
                    body.transform.position = body.transform.position + body.velocity * Time.deltaTime;
            Send("Update");
            foreach (var c in coroutines.ToList())
                if (coroutines.Contains(c) && c.frame < frameCount && (c.routine.Current is WaitForSecondsRealtime ? realTime : Time.now) + 1e-6 >= c.resumeAt)
                    Advance(c);
            Send("LateUpdate");
            EndOfFrame();
        }

        /// <summary>A scene load asked for during the frame happens here.</summary>
        public static void EndOfFrame()
        {
            if (pendingScene == null) return;
            string name = pendingScene;
            pendingScene = null;
            foreach (var go in objects.ToList())
                if (!Root(go).kept) Remove(go);
            OpenScene(name);
        }

        /// <summary>Calls a message (OnTriggerEnter, OnCollisionEnter, ...) on every enabled script
        /// of an active object; one that returns IEnumerator runs as a coroutine.</summary>
        public static void Send(GameObject go, string message, object argument)
        {
            if (!go.activeInHierarchy) return;
            foreach (var mb in go.components.OfType<MonoBehaviour>().ToList())
                if (mb.enabled) Call(mb, message, argument);
        }

        /// <summary>Clears every object, scene, coroutine and static state of the stand-ins.</summary>
        public static void Reset()
        {
            objects.Clear();
            coroutines.Clear();
            scenes.Clear();
            activeScene = pendingScene = null;
            frameCount = 0;
            realTime = Time.now = 0;
            Time.timeScale = 1f;
            Input.Reset();
            PlayerPrefs.Reset();
            Social.Active = null;
            GooglePlayGames.PlayGamesPlatform.Reset();
            Monetization.Monetization.Reset();
        }

        static GameObject Root(GameObject go) => go.transform.parent == null ? go : Root(go.transform.parent.gameObject);

        static IEnumerable<MonoBehaviour> Behaviours() =>
            objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => b.enabled);

        static void Send(string message)
        {
            foreach (var mb in Behaviours().ToList())
                if (mb.enabled && mb.gameObject.activeInHierarchy) Call(mb, message, null);
        }

        static void Call(MonoBehaviour mb, string message, object argument)
        {
            var type = mb.GetType();
            if (!methods.TryGetValue((type, message), out var method))
                methods[(type, message)] = method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null) return;
            var result = method.Invoke(mb, method.GetParameters().Length == 0 ? null : new[] { argument });
            if (result is IEnumerator routine) Run(mb, routine);
        }

        internal static void Add(GameObject go)
        {
            go.inScene = true;
            objects.Add(go);
        }

        internal static void Remove(GameObject go)
        {
            if (!go.inScene) return;
            Disable(go);
            go.inScene = false;
            objects.Remove(go);
            foreach (var child in go.transform.children.ToList()) Remove(child.gameObject);
        }

        internal static void Wake(MonoBehaviour mb)
        {
            if (loading) return;
            if (!mb.awoken)
            {
                mb.awoken = true;
                Call(mb, "Awake", null);
            }
            if (mb.enabled && mb.gameObject.activeInHierarchy) Call(mb, "OnEnable", null);
        }

        internal static void Enable(GameObject go) => Enable(go, true);

        static void Enable(GameObject go, bool children)
        {
            if (loading || !go.activeInHierarchy) return;
            foreach (var mb in go.components.OfType<MonoBehaviour>().ToList())
                if (go.activeInHierarchy) Wake(mb);
            if (children)
                foreach (var child in go.transform.children.ToList())
                    if (child.gameObject.activeSelf) Enable(child.gameObject, true);
        }

        /// <summary>
        /// Here no OnDisable message is sent when an object goes inactive, unlike Unity; only the
        /// coroutines of the object and its active children stop.
        /// </summary>
        internal static void Disable(GameObject go)
        {
            coroutines.RemoveAll(c => c.owner.gameObject == go);
            foreach (var child in go.transform.children)
                if (child.gameObject.activeSelf) Disable(child.gameObject);
        }

        internal static Coroutine Run(MonoBehaviour owner, IEnumerator routine)
        {
            var c = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(c);
            Advance(c);
            return c;
        }

        static void Advance(Coroutine c)
        {
            if (!c.routine.MoveNext())
            {
                coroutines.Remove(c);
                return;
            }
            c.frame = frameCount;
            // Any other yielded value, a nested Coroutine or IEnumerator included, resumes on the
            // next frame here, whereas Unity waits for a nested one to finish.
            c.resumeAt = c.routine.Current switch
            {
                WaitForSeconds w => Time.now + w.seconds,
                WaitForSecondsRealtime r => realTime + r.seconds,
                _ => 0,
            };
        }
    }
}
