// Stand-in for the Unity player loop: keeps the live objects, sends the life cycle messages
// (Awake, OnEnable, Start, Update, OnDisable, OnDestroy), steps coroutines once per frame,
// copies objects for Instantiate, and creates the UI fields a scene would have wired.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineLoop
    {
        internal static readonly List<GameObject> Objects = new List<GameObject>();
        static readonly List<Coroutine> Coroutines = new List<Coroutine>();
        public static readonly List<Exception> Errors = new List<Exception>();

        internal static void Register(GameObject go) => Objects.Add(go);
        internal static void Unregister(GameObject go) => Objects.Remove(go);

        internal static IEnumerable<Object> Live(Type type) =>
            Objects.ToList().Where(g => g.activeInHierarchy)
                .SelectMany(g => g._components.ToList())
                .Where(c => type.IsInstanceOfType(c) && !(c is Behaviour b && !b.enabled));

        /// <summary>Runs one frame: Start where due, Update, then the coroutines.</summary>
        public static void Frame()
        {
            var live = Objects.ToList().Where(g => g.activeInHierarchy)
                .SelectMany(g => g._components.OfType<MonoBehaviour>().ToList()).ToList();
            foreach (var mb in live.Where(m => !m._started && m.isActiveAndEnabled && !m._destroyed))
            {
                mb._started = true;
                Send(mb, "Start");
            }
            foreach (var mb in live.Where(m => m.isActiveAndEnabled && !m._destroyed))
                Send(mb, "Update");
            foreach (var co in Coroutines.ToList())
            {
                if (co.Owner._destroyed || !co.Owner.gameObject.activeInHierarchy) { Coroutines.Remove(co); continue; }
                Step(co);
            }
        }

        public static void Frames(int count) { for (int i = 0; i < count; i++) Frame(); }

        /// <summary>Destroys every object, as leaving the scene would.</summary>
        public static void Reset()
        {
            foreach (var go in Objects.ToList().Where(g => g.transform.parent == null)) Object.Destroy(go);
            Objects.Clear();
            Coroutines.Clear();
            Errors.Clear();
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var co = new Coroutine { Owner = owner };
            co.Stack.Push(routine);
            Coroutines.Add(co);
            Step(co);
            return co;
        }

        internal static void StopCoroutines(MonoBehaviour owner) => Coroutines.RemoveAll(c => c.Owner == (object)owner);

        static void Step(Coroutine co)
        {
            while (co.Stack.Count > 0)
            {
                var top = co.Stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Report(e); Coroutines.Remove(co); return; }
                if (!more) { co.Stack.Pop(); continue; }
                if (top.Current is IEnumerator inner) { co.Stack.Push(inner); continue; }
                // Any other yielded value, whether null, WaitForEndOfFrame or anything else,
                // resumes at the next frame's coroutine step; Unity resumes WaitForEndOfFrame in
                // the same frame and waits out timed yields.
                return;
            }
            Coroutines.Remove(co);
        }

        internal static void Added(Component c)
        {
            if (!(c is MonoBehaviour mb)) return;
            WireFields(mb);
            if (c.gameObject.activeInHierarchy) Wake(mb);
        }

        static void Wake(MonoBehaviour mb)
        {
            AwakeOnce(mb);
            if (mb.enabled && !mb._destroyed && mb.gameObject.activeInHierarchy) Send(mb, "OnEnable");
        }

        /// <summary>Awake for an object built hidden, as a scene that loads it active and then hides it.</summary>
        public static void Awaken(GameObject go)
        {
            foreach (var mb in Subtree(go).SelectMany(g => g._components.OfType<MonoBehaviour>()).ToList()) AwakeOnce(mb);
        }

        static void AwakeOnce(MonoBehaviour mb)
        {
            if (!mb._awoken) { mb._awoken = true; Send(mb, "Awake"); }
        }

        internal static void ActivationChanged(GameObject go, bool active)
        {
            foreach (var g in Subtree(go))
                foreach (var mb in g._components.OfType<MonoBehaviour>().ToList())
                {
                    if (active) Wake(mb);
                    else if (mb._awoken && mb.enabled) Send(mb, "OnDisable");
                }
        }

        static IEnumerable<GameObject> Subtree(GameObject go)
        {
            yield return go;
            foreach (var c in go.transform.Children.ToList())
                if (c.gameObject.activeSelf)
                    foreach (var g in Subtree(c.gameObject)) yield return g;
        }

        internal static void EnabledChanged(Behaviour b, bool enabled)
        {
            if (!(b is MonoBehaviour mb) || !b.gameObject.activeInHierarchy) return;
            if (enabled) Wake(mb);
            else if (mb._awoken) Send(mb, "OnDisable");
        }

        internal static void Removing(Component c)
        {
            if (!(c is MonoBehaviour mb)) return;
            StopCoroutines(mb);
            if (!mb._awoken) return;
            if (mb.isActiveAndEnabled) Send(mb, "OnDisable");
            Send(mb, "OnDestroy");
        }

        static readonly Dictionary<(Type, string), MethodInfo> Messages = new Dictionary<(Type, string), MethodInfo>();

        static void Send(MonoBehaviour mb, string message)
        {
            var type = mb.GetType();
            if (!Messages.TryGetValue((type, message), out var m))
            {
                for (var t = type; m == null && t != typeof(MonoBehaviour); t = t.BaseType)
                    m = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                Messages[(type, message)] = m;
            }
            if (m == null) return;
            try
            {
                var result = m.Invoke(mb, null);
                // Any message returning an IEnumerator becomes a coroutine here; Unity allows this
                // for Start but not for Awake or Update.
                if (result is IEnumerator routine) mb.StartCoroutine(routine);
            }
            catch (TargetInvocationException e) { Report(e.InnerException); }
        }

        static void Report(Exception e)
        {
            Errors.Add(e);
            Debug.LogException(e);
        }

        /// <summary>The fields a scene's inspector fills: public or [SerializeField] ones.</summary>
        public static IEnumerable<FieldInfo> SceneFields(Type type)
        {
            for (var t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (f.IsPublic || f.IsDefined(typeof(SerializeField), false)) yield return f;
        }

        // A scene wires a component's UI fields; with no scene, each null one gets a child object.
        static void WireFields(MonoBehaviour mb)
        {
            foreach (var f in SceneFields(mb.GetType()))
            {
                if (f.GetValue(mb) != null) continue;
                var ft = f.FieldType;
                if (ft == typeof(GameObject) || ft == typeof(Transform) || ft == typeof(RectTransform) ||
                    (typeof(Component).IsAssignableFrom(ft) && ft.Namespace == "UnityEngine.UI"))
                {
                    var child = new GameObject(f.Name);
                    child.transform.SetParent(mb.transform);
                    object value = child;
                    if (ft == typeof(Transform) || ft == typeof(RectTransform)) value = child.transform;
                    else if (ft != typeof(GameObject)) value = child.GetComponent(ft) ?? child.AddComponent(ft);
                    f.SetValue(mb, value);
                }
                else if (ft == typeof(Sprite)) f.SetValue(mb, new Sprite { name = f.Name });
            }
        }

        internal static Object Clone(Object original, Transform parent)
        {
            GameObject source = original is Component oc ? oc.gameObject : (GameObject)original;
            var map = new Dictionary<Object, Object>();
            var copy = CopyTree(source, map);
            copy.name = source.name + "(Clone)";
            foreach (var c in map.Values.OfType<Component>())
                foreach (var f in AllFields(c.GetType()))
                    if (f.GetValue(c) is Object v && map.TryGetValue(v, out var mapped)) f.SetValue(c, mapped);
            copy.transform.SetParent(parent);
            // Subtree yields the copy itself even when it is inactive, so its root components get
            // Awake at once; Unity waits until an inactive copy is activated.
            foreach (var g in Subtree(copy).ToList())
                foreach (var mb in g._components.OfType<MonoBehaviour>().ToList()) Wake(mb);
            return original is Component ? map[original] : copy;
        }

        static IEnumerable<FieldInfo> AllFields(Type type)
        {
            for (var t = type; t != null && t != typeof(Object); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (typeof(Object).IsAssignableFrom(f.FieldType)) yield return f;
        }

        static readonly MethodInfo CloneMethod = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

        static GameObject CopyTree(GameObject source, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(source.name) { _active = source._active };
            map[source] = copy;
            map[source.transform] = copy.transform;
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localScale = source.transform.localScale;
            copy.transform.position = source.transform.position;
            foreach (var c in source._components.Where(c => !(c is Transform)))
            {
                // MemberwiseClone copies every field, private ones included, and leaves lists,
                // UnityEvents and other non-Object references shared, so a cloned Button and its
                // original use one onClick listener list; Unity's Instantiate copies only
                // serialized fields and gives each copy its own.
                var cc = (Component)CloneMethod.Invoke(c, null);
                if (cc is MonoBehaviour mb) { mb._awoken = false; mb._started = false; }
                cc.Attach(copy);
                copy._components.Add(cc);
                map[c] = cc;
            }
            foreach (var child in source.transform.Children.ToList())
                CopyTree(child.gameObject, map).transform.SetParent(copy.transform);
            return copy;
        }
    }
}
