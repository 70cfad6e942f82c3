/*
 * Stand-in for the engine's scene objects (UnityEngine): Object, GameObject, Component, Transform,
 * RectTransform and MonoBehaviour, with the members the scripts and the example host call. Scripts
 * get their messages (Awake, OnEnable, Start, Update, FixedUpdate, OnDisable, OnDestroy,
 * OnTriggerEnter) by name, private ones included, in the order the engine sends them. Nothing is
 * drawn.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>Copies a GameObject with its children and components; the copy wakes in the scene.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var source = (GameObject)original;
            var copy = source.Copy(position - source.transform.position);
            copy.name = source.name + "(Clone)";
            copy.transform.rotation = rotation;
            copy.Refresh();
            return copy;
        }

        /// <summary>Removes a GameObject, with what is under it, after t seconds of scaled time.</summary>
        public static void Destroy(Object obj, float t = 0f)
        {
            EngineHost.Later(t, ((GameObject)obj).Remove);
        }

        /// <summary>The active GameObjects and the components on them that are T.</summary>
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return EngineHost.objects.Where(o => o.activeInHierarchy)
                .SelectMany(o => new Object[] { o }.Concat(o.components)).OfType<T>().ToArray();
        }
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        public int layer;
        public Transform transform { get; private set; }
        public bool activeSelf { get; private set; } = true;
        internal readonly List<Component> components = new List<Component>();
        bool removed;

        /// <summary>A new object joins the loaded scene; a RectTransform among the types replaces its Transform.</summary>
        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            transform = components.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform();
            Attach(transform);
            EngineHost.objects.Add(this);
        }

        public bool activeInHierarchy =>
            activeSelf && !removed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            activeSelf = value;
            Refresh();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T();
            Attach(component);
            Refresh(false);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        /// <summary>The first active object of that name.</summary>
        public static GameObject Find(string name) =>
            EngineHost.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

        void Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour behaviour) EngineHost.behaviours.Add(behaviour);
        }

        /// <summary>Wakes, enables or disables the scripts here (and below) to match activeInHierarchy.</summary>
        internal void Refresh(bool children = true)
        {
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToList()) behaviour.Sync();
            if (children)
                foreach (var child in transform.children.ToList()) child.gameObject.Refresh();
        }

        internal GameObject Copy(Vector3 offset)
        {
            var copy = new GameObject(name, transform.GetType()) { tag = tag, layer = layer, activeSelf = false };
            copy.transform.position = transform.position + offset;
            copy.transform.rotation = transform.rotation;
            copy.transform.localScale = transform.localScale;
            if (transform is RectTransform rect) ((RectTransform)copy.transform).sizeDelta = rect.sizeDelta;
            foreach (var component in components.Where(c => !(c is Transform))) copy.Attach(component.Clone());
            foreach (var child in transform.children) child.gameObject.Copy(offset).transform.SetParent(copy.transform);
            copy.activeSelf = activeSelf;
            return copy;
        }

        internal void Remove()
        {
            removed = true;
            Refresh();
            transform.SetParent(null);
            Forget();
        }

        void Forget()
        {
            foreach (var behaviour in components.OfType<MonoBehaviour>()) behaviour.Destroyed();
            EngineHost.objects.Remove(this);
            EngineHost.behaviours.RemoveAll(b => b.gameObject == this);
            foreach (var child in transform.children) child.gameObject.Forget();
        }

        internal void Unload()
        {
            removed = true;
            Refresh(false);
            foreach (var behaviour in components.OfType<MonoBehaviour>()) behaviour.Destroyed();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        internal virtual Component Clone() => (Component)MemberwiseClone();
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;
        public Transform parent { get; private set; }
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 forward => rotation * Vector3.forward;
        public int childCount => children.Count;

        public Transform GetChild(int index) => children[index];

        /// <summary>Keeps the world position, as the engine does by default.</summary>
        public void SetParent(Transform p)
        {
            parent?.children.Remove(this);
            parent = p;
            p?.children.Add(this);
            gameObject.Refresh();
        }
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height)
        {
            this.x = x; this.y = y; this.width = width; this.height = height;
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta = new Vector2(100, 100);
        public Rect rect => new Rect(-sizeDelta.x / 2, -sizeDelta.y / 2, sizeDelta.x, sizeDelta.y);
    }

    public class MonoBehaviour : Component
    {
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        bool awake;
        internal bool enabledNow, started;

        internal override Component Clone()
        {
            var copy = (MonoBehaviour)base.Clone();
            copy.awake = copy.enabledNow = copy.started = false;
            return copy;
        }

        /// <summary>Awake once, when first active; OnEnable and OnDisable as activeInHierarchy changes.</summary>
        internal void Sync()
        {
            bool on = gameObject.activeInHierarchy && !EngineHost.loading;
            if (on == enabledNow) return;
            if (on)
            {
                if (!awake)
                {
                    awake = true;
                    Send("Awake");
                }
                enabledNow = true;
                Send("OnEnable");
            }
            else
            {
                enabledNow = false;
                EngineHost.Stop(this);
                Send("OnDisable");
            }
        }

        /// <summary>OnDestroy, for a script that woke, when its object is removed or its scene unloaded.</summary>
        internal void Destroyed()
        {
            if (awake) Send("OnDestroy");
        }

        internal void TryStart()
        {
            if (!enabledNow || started) return;
            started = true;
            Send("Start");
        }

        /// <summary>Calls the message of that name declared on this class or a base class, if any.</summary>
        internal void Send(string message, params object[] args)
        {
            var key = (GetType(), message);
            if (!messages.TryGetValue(key, out var method))
            {
                for (var type = GetType(); method == null && type != typeof(MonoBehaviour); type = type.BaseType)
                    method = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(m => m.Name == message && m.GetParameters().Length == args.Length);
                messages[key] = method;
            }
            try
            {
                method?.Invoke(this, args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        /// <summary>Runs to the first yield now; yield 0 or null waits a frame, an AsyncOperation until it is done.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var coroutine = new Coroutine { owner = this, routine = routine };
            EngineHost.coroutines.Add(coroutine);
            EngineHost.Advance(coroutine);
            return coroutine;
        }

        public void Invoke(string methodName, float time)
        {
            EngineHost.Later(time, () => Send(methodName), this);
        }
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal int frame;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public RequireComponent(Type type) { }
    }
}
