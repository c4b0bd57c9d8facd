// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component,
// Behaviour, MonoBehaviour, Transform, RectTransform). Nothing is rendered: objects live in
// memory and EngineLoop runs their life cycle messages, Update and coroutines frame by frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Destroy takes effect at once in this stub, with the object reading as null straight away,
    /// unlike Unity, which puts off destroying the object until the end of the current frame.
    /// </summary>
    public class Object
    {
        public string name;
        internal bool _destroyed;

        public static implicit operator bool(Object o) => !IsNull(o);
        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object o) => o is Object u ? this == u : (o == null && IsNull(this));
        public override int GetHashCode() => base.GetHashCode();
        static bool IsNull(Object o) => ReferenceEquals(o, null) || o._destroyed;
        public override string ToString() => name;

        public static void Destroy(Object obj)
        {
            if (IsNull(obj)) return;
            if (obj is GameObject go) go.DestroyTree();
            else if (obj is Component c) c.DestroyComponent();
            else obj._destroyed = true;
        }
        /// <summary>
        /// This does nothing in the stub, unlike Unity, which keeps the target alive when another
        /// scene is loaded.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) { }

        public static T Instantiate<T>(T original) where T : Object => (T)EngineLoop.Clone(original, null);
        public static T Instantiate<T>(T original, Transform parent) where T : Object => (T)EngineLoop.Clone(original, parent);

        public static Object FindObjectOfType(Type type) => EngineLoop.Live(type).FirstOrDefault();
        public static T FindObjectOfType<T>() where T : Object => (T)FindObjectOfType(typeof(T));
        public static Object[] FindObjectsOfType(Type type) => EngineLoop.Live(type).ToArray();
        public static T[] FindObjectsOfType<T>() where T : Object => EngineLoop.Live(typeof(T)).Cast<T>().ToArray();
    }

    public class GameObject : Object
    {
        internal readonly List<Component> _components = new List<Component>();
        internal bool _active = true;
        public Transform transform { get; }

        public GameObject() : this("New Game Object") { }
        public GameObject(string name)
        {
            this.name = name;
            transform = new RectTransform(); // nothing is laid out, so every object carries the UI's transform
            transform.Attach(this);
            _components.Add(transform);
            EngineLoop.Register(this);
        }

        public GameObject gameObject => this;
        public bool activeSelf => _active;
        public bool activeInHierarchy => _active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (_active == value) return;
            bool was = activeInHierarchy;
            _active = value;
            bool now = activeInHierarchy;
            if (was != now) EngineLoop.ActivationChanged(this, now);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type type)
        {
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(r.Type) == null) AddComponent(r.Type);
            var c = (Component)Activator.CreateInstance(type, true);
            c.Attach(this);
            _components.Add(c);
            EngineLoop.Added(c);
            return c;
        }

        public Component GetComponent(Type type) => _components.FirstOrDefault(c => type.IsInstanceOfType(c));
        public T GetComponent<T>() => (T)(object)_components.FirstOrDefault(c => c is T);
        public T[] GetComponents<T>() => _components.OfType<T>().ToArray();
        public T GetComponentInChildren<T>() => GetComponentsInChildren<T>().FirstOrDefault();
        public T[] GetComponentsInChildren<T>()
        {
            var list = new List<T>();
            foreach (var go in transform.Tree()) list.AddRange(go._components.OfType<T>());
            return list.ToArray();
        }


        internal void DestroyTree()
        {
            foreach (var child in transform.Children.ToList()) child.gameObject.DestroyTree();
            foreach (var c in _components.ToList()) c.DestroyComponent();
            transform.SetParent(null);
            _destroyed = true;
            EngineLoop.Unregister(this);
        }
    }

    public class Component : Object
    {
        GameObject _gameObject;
        internal void Attach(GameObject go) { _gameObject = go; name = go.name; }
        public GameObject gameObject => _gameObject;
        public Transform transform => _gameObject.transform;
        public T GetComponent<T>() => _gameObject.GetComponent<T>();
        public Component GetComponent(Type type) => _gameObject.GetComponent(type);
        public T GetComponentInChildren<T>() => _gameObject.GetComponentInChildren<T>();
        public T[] GetComponents<T>() => _gameObject.GetComponents<T>();
        public T[] GetComponentsInChildren<T>() => _gameObject.GetComponentsInChildren<T>();

        internal virtual void DestroyComponent()
        {
            if (_destroyed) return;
            EngineLoop.Removing(this);
            _destroyed = true;
            _gameObject._components.Remove(this);
        }
    }

    public class Behaviour : Component
    {
        bool _enabled = true;
        public bool enabled
        {
            get => _enabled;
            set { if (_enabled == value) return; _enabled = value; EngineLoop.EnabledChanged(this, value); }
        }
        public bool isActiveAndEnabled => _enabled && gameObject.activeInHierarchy;
    }

    public class Coroutine
    {
        internal readonly Stack<IEnumerator> Stack = new Stack<IEnumerator>();
        internal MonoBehaviour Owner;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool _awoken, _started;
        public Coroutine StartCoroutine(IEnumerator routine) => EngineLoop.StartCoroutine(this, routine);
    }

    public class Transform : Component, IEnumerable
    {
        Transform _parent;
        internal readonly List<Transform> Children = new List<Transform>();
        public Vector3 position, localPosition, localScale = Vector3.one;

        public Transform parent { get => _parent; set => SetParent(value); }
        public void SetParent(Transform p) => SetParent(p, true);
        /// <summary>
        /// worldPositionStays is ignored, and position and localPosition are left as they were;
        /// Unity instead changes the local position so that the world position stays the same when
        /// the argument is true.
        /// </summary>
        public void SetParent(Transform p, bool worldPositionStays)
        {
            _parent?.Children.Remove(this);
            _parent = p;
            p?.Children.Add(this);
        }
        public int childCount => Children.Count;
        public Transform GetChild(int index) => Children[index];
        /// <summary>
        /// Only direct children whose name matches exactly are found; Unity's Transform.Find also
        /// accepts a slash-separated path to reach deeper descendants.
        /// </summary>
        public Transform Find(string n) => Children.FirstOrDefault(c => c.gameObject.name == n);
        public IEnumerator GetEnumerator() => Children.ToList().GetEnumerator();

        internal IEnumerable<GameObject> Tree()
        {
            yield return gameObject;
            foreach (var c in Children.ToList())
                foreach (var g in c.Tree()) yield return g;
        }
    }

    public class RectTransform : Transform { }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public RequireComponent(Type type) { Type = type; }
        public Type Type { get; }
    }
}
