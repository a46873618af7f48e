// Stand-in for the Unity engine's object model: Object, GameObject, Component, Behaviour,
// MonoBehaviour and Transform. Objects live in the running scene (see Engine.cs), are found by name
// and tag, hold components, and take messages by name as the engine sends them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        string objName;
        internal bool destroyed;

        public virtual string name { get => objName; set => objName = value; }

        static bool Alive(Object o) => !ReferenceEquals(o, null) && !o.destroyed;
        public static implicit operator bool(Object o) => Alive(o);
        public static bool operator ==(Object a, Object b)
        {
            bool la = Alive(a), lb = Alive(b);
            if (!la || !lb) return la == lb;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object o) => o is Object u ? this == u : o == null && !Alive(this);
        public override int GetHashCode() => base.GetHashCode();
        /// <summary>
        /// This stub returns just the name; Unity's Object.ToString adds the type in parentheses
        /// after it.
        /// </summary>
        public override string ToString() => name;
        internal Object Copy() => (Object)MemberwiseClone();
        // Lets a copied component take its own copy of what it holds (see Engine.Instantiate).
        internal virtual void Cloned() { destroyed = false; }

        public static void Destroy(Object o) => Engine.Destroy(o, 0);
        public static void Destroy(Object o, float t) => Engine.Destroy(o, t);
        public static void DontDestroyOnLoad(Object o) => Engine.KeepOnLoad(o);
        public static Object[] FindObjectsOfType(Type type) => Engine.FindObjectsOfType(type);
        public static Object Instantiate(Object original) => Engine.Instantiate(original, null, null);
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Engine.Instantiate(original, position, rotation);
    }

    public sealed class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        internal bool isActive = true;
        internal bool keep;
        /// <summary>
        /// Any string is accepted as a tag here, whereas Unity throws when a tag is set that is not
        /// defined in the project.
        /// </summary>
        public string tag = "Untagged";
        public int layer;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name, params Type[] types)
        {
            this.name = name;
            Engine.Add(this);
            AddComponent(typeof(Transform));
            foreach (var t in types) AddComponent(t);
        }

        public Transform transform => (Transform)components[0];
        public GameObject gameObject => this;
        public bool activeSelf => isActive;
        public bool activeInHierarchy => isActive && !destroyed;
        public bool active { get => activeSelf; set => SetActive(value); }
        public void SetActive(bool value)
        {
            if (isActive == value) return;
            isActive = value;
            if (value) Engine.Activated(this); else Engine.Deactivated(this);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            c.owner = this;
            components.Add(c);
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(r.m_Type0) == null) AddComponent(r.m_Type0);
            Engine.Added(c);
            return c;
        }

        public Component GetComponent(Type type) => components.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c));
        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
        public Component GetComponent(string type) => components.FirstOrDefault(c => !c.destroyed && c.GetType().Name == type);
        public Component[] GetComponents(Type type) => components.Where(c => !c.destroyed && type.IsInstanceOfType(c)).ToArray();

        public void SendMessage(string method) => SendMessage(method, null);
        public void SendMessage(string method, object value)
        {
            foreach (var c in components.ToArray())
                if (c is MonoBehaviour b && !c.destroyed) Engine.Call(b, method, value == null ? new object[0] : new[] { value });
        }

        public Rigidbody rigidbody => GetComponent<Rigidbody>();
        public Collider collider => GetComponent<Collider>();
        public AudioSource audio => GetComponent<AudioSource>();
        public Animation animation => GetComponent<Animation>();
        public Renderer renderer => GetComponent<Renderer>();
        public GUITexture guiTexture => GetComponent<GUITexture>();
        public NetworkView networkView => GetComponent<NetworkView>();
        public Camera camera => GetComponent<Camera>();
        public ParticleSystem particleSystem => GetComponent<ParticleSystem>();

        public static GameObject Find(string name) => Engine.Live().FirstOrDefault(g => g.name == name);
        /// <summary>
        /// A tag that is not defined gives null in this stub, unlike Unity, which throws.
        /// </summary>
        public static GameObject FindWithTag(string tag) => Engine.Live().FirstOrDefault(g => g.tag == tag);
        public static GameObject FindGameObjectWithTag(string tag) => FindWithTag(tag);
        public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.Live().Where(g => g.tag == tag).ToArray();
    }

    public class Component : Object
    {
        internal GameObject owner;
        public override string name { get => owner.name; set => owner.name = value; }
        public GameObject gameObject => owner;
        public Transform transform => owner.transform;
        public string tag { get => owner.tag; set => owner.tag = value; }
        public Rigidbody rigidbody => owner.rigidbody;
        public Collider collider => owner.collider;
        public AudioSource audio => owner.audio;
        public Animation animation => owner.animation;
        public Renderer renderer => owner.renderer;
        public GUITexture guiTexture => owner.guiTexture;
        public NetworkView networkView => owner.networkView;
        public Camera camera => owner.camera;
        public ParticleSystem particleSystem => owner.particleSystem;
        public Component GetComponent(Type type) => owner.GetComponent(type);
        public T GetComponent<T>() where T : Component => owner.GetComponent<T>();
        public Component GetComponent(string type) => owner.GetComponent(type);
        public void SendMessage(string method) => owner.SendMessage(method);
        public void SendMessage(string method, object value) => owner.SendMessage(method, value);
    }

    public class Behaviour : Component
    {
        bool on = true;
        public bool enabled
        {
            get => on;
            set { if (on == value) return; on = value; if (this is MonoBehaviour m) Engine.EnabledChanged(m); }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
        public Coroutine StartCoroutine_Auto(IEnumerator routine) => Engine.StartCoroutine(this, routine);
        public void StopAllCoroutines() => Engine.StopCoroutines(this);
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;
        // The scripts never parent one object to another, so local and world space are one.
        public Vector3 localPosition { get => position; set => position = value; }
        public Quaternion localRotation { get => rotation; set => rotation = value; }
        public Vector3 forward { get => rotation * Vector3.forward; set => rotation = Quaternion.LookRotation(value); }
        public Vector3 right => rotation * Vector3.right;
        public Vector3 up => rotation * Vector3.up;
        public Vector3 TransformDirection(Vector3 d) => rotation * d;
        public void Translate(Vector3 d) => position += rotation * d;
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal float waitUntil;
        internal Func<bool> waitFor;
        internal int startFrame;
        internal bool done;
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class AsyncOperation : YieldInstruction
    {
        internal string level;
        public bool allowSceneActivation = true;
        public bool isDone { get; internal set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public Type m_Type0;
        /// <summary>
        /// This stub takes a single required type; Unity's attribute also has forms taking two or
        /// three.
        /// </summary>
        public RequireComponent(Type type) { m_Type0 = type; }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class RPC : Attribute { }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
}
