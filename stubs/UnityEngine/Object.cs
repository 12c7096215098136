// Stand-in for the Unity engine (UnityEngine): Object, GameObject, Component, Behaviour and MonoBehaviour.
using System;
using System.Collections;
using System.Collections.Generic;

#pragma warning disable 660, 661
namespace UnityEngine
{
    public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }

    /// <summary>
    /// Base of engine objects. A destroyed object compares equal to null and converts to false.
    /// </summary>
    public class Object
    {
        static int lastId;
        int id = ++lastId;
        string objectName = "";
        internal bool destroyed;

        public string name
        {
            get { Component c = this as Component; return c != null ? c.gameObject.objectName : objectName; }
            set { Component c = this as Component; if (c != null) c.gameObject.objectName = value; else objectName = value; }
        }

        public int GetInstanceID() { return id; }

        public override string ToString() { return destroyed ? "null" : name + " (" + GetType().FullName + ")"; }

        static bool Dead(Object o) { return (object)o == null || o.destroyed; }

        public static bool operator ==(Object a, Object b)
        {
            if ((object)a == null || (object)b == null) return Dead(a) && Dead(b);
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !Dead(o); }

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            if (!Dead(obj)) EngineHost.toDestroy.Add(obj);
        }

        public static Object Instantiate(Object original) { return EngineHost.Clone(original, false, Vector3.zero, Quaternion.identity); }
        public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            return EngineHost.Clone(original, true, position, rotation);
        }

        internal Object CloneShallow()
        {
            Object o = (Object)MemberwiseClone();
            o.id = ++lastId;
            o.objectName = objectName + "(Clone)";
            return o;
        }

        /// <summary>Keeps the object's root GameObject through scene loads (on a component: its GameObject).</summary>
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject g = target as GameObject ?? (target as Component)?.gameObject;
            if (g != null) g.keep = true;
        }

        /// <summary>The components of type T on active, live GameObjects.</summary>
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            List<T> found = new List<T>();
            foreach (GameObject g in EngineHost.objects)
            {
                if (g.destroyed || !g.activeInHierarchy) continue;
                if (g is T t) found.Add(t);
                foreach (Component c in g.comps) if (c is T ct) found.Add(ct);
            }
            return found.ToArray();
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> comps = new List<Component>();
        internal bool self = true, keep, asset;
        public int layer;
        public string tag = "Untagged";

        public GameObject() : this("New Game Object") { }

        public GameObject(string name, params Type[] components)
            : this(name, Array.IndexOf(components, typeof(RectTransform)) >= 0 ? new RectTransform() : new Transform())
        {
            foreach (Type t in components) if (!typeof(Transform).IsAssignableFrom(t)) AddComponent(t);
        }

        internal GameObject(string name, Transform t)
        {
            this.name = name;
            t.go = this;
            comps.Add(t);
            asset = EngineHost.assetDepth > 0;
            if (!asset) EngineHost.objects.Add(this);
        }

        public Transform transform { get { return (Transform)comps[0]; } }
        public bool activeSelf { get { return self; } }
        public bool activeInHierarchy { get { Transform p = transform.parent; return self && (p == null || p.gameObject.activeInHierarchy); } }

        public void SetActive(bool value)
        {
            if (self == value) return;
            self = value;
            if (value) EngineHost.WakeTree(transform);
            else EngineHost.StopInactive();
        }

        public static GameObject Find(string name)
        {
            // The name is compared whole, so a path such as "A/B" finds nothing here, whereas
            // Unity's Find reads a name containing '/' as a path through the hierarchy.
            foreach (GameObject g in EngineHost.objects) if (!g.destroyed && g.name == name && g.activeInHierarchy) return g;
            return null;
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            // Any tag string is accepted here, so a tag that was never defined just gives an empty
            // array, unlike Unity, which throws for a tag not defined in the project.
            return EngineHost.objects.FindAll(g => !g.destroyed && g.tag == tag && g.activeInHierarchy).ToArray();
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        /// <summary>Adds the components named by RequireComponent first; Awake runs at once on an active live object.</summary>
        public Component AddComponent(Type componentType)
        {
            if (componentType == typeof(RectTransform))
            {
                if (!(transform is RectTransform)) transform.SwapToRect();
                return transform;
            }
            foreach (RequireComponent r in componentType.GetCustomAttributes(typeof(RequireComponent), true))
                if (!comps.Exists(x => r.m_Type0.IsInstanceOfType(x))) AddComponent(r.m_Type0);
            Component c = (Component)Activator.CreateInstance(componentType, true);
            c.go = this;
            comps.Add(c);
            EngineHost.Wake(c);
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in comps) if (c is T t) return t;
            return default(T);
        }

        public T[] GetComponents<T>()
        {
            List<T> l = new List<T>();
            foreach (Component c in comps) if (c is T t) l.Add(t);
            return l.ToArray();
        }

        /// <summary>This object and its descendants, depth first; inactive ones only when asked for.</summary>
        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            List<T> l = new List<T>();
            Collect(transform, includeInactive, l);
            return l.ToArray();
        }

        static void Collect<T>(Transform t, bool includeInactive, List<T> l)
        {
            if (!includeInactive && !t.gameObject.activeInHierarchy) return;
            foreach (Component c in t.gameObject.comps) if (c is T x) l.Add(x);
            foreach (Transform ch in t.children) Collect(ch, includeInactive, l);
        }

        public void SendMessage(string methodName) { Message(methodName, null, false, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, SendMessageOptions options) { Message(methodName, null, false, options); }
        public void SendMessage(string methodName, object value, SendMessageOptions options) { Message(methodName, value, true, options); }

        /// <summary>
        /// Calls the named method on every MonoBehaviour of this active object (disabled ones too): with the value
        /// when the method takes one parameter, without it when it takes none.
        /// </summary>
        internal void Message(string methodName, object value, bool hasValue, SendMessageOptions options)
        {
            bool found = false;
            if (!destroyed && activeInHierarchy)
                foreach (Component c in comps.ToArray())
                    if (c is MonoBehaviour && !c.destroyed) found |= EngineHost.Send(c, methodName, value, hasValue);
            if (!found && options == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }
    }

    public class Component : Object
    {
        internal GameObject go;
        internal bool awoken, started;

        public GameObject gameObject { get { return go; } }
        public Transform transform { get { return go.transform; } }

        public T GetComponent<T>() { return go.GetComponent<T>(); }
        public T[] GetComponents<T>() { return go.GetComponents<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return go.GetComponentsInChildren<T>(includeInactive); }

        public T GetComponentInParent<T>()
        {
            // Inactive GameObjects are searched too in this stub, whereas Unity's
            // GetComponentInParent by default returns only components on active GameObjects.
            for (Transform t = transform; t != null; t = t.parent)
            {
                T c = t.gameObject.GetComponent<T>();
                if (c != null) return c;
            }
            return default(T);
        }

        public void SendMessage(string methodName, SendMessageOptions options) { go.SendMessage(methodName, options); }
        public void SendMessage(string methodName, object value, SendMessageOptions options) { go.SendMessage(methodName, value, options); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;

        public bool isActiveAndEnabled { get { return enabled && go.activeInHierarchy; } }
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>Calls the named method after the given scaled time.</summary>
        public void Invoke(string methodName, float time) { InvokeRepeating(methodName, time, -1); }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            EngineHost.invokes.Add(new EngineHost.Timer { owner = this, name = methodName, due = Time.time + time, rate = repeatRate });
        }

        public void CancelInvoke(string methodName)
        {
            foreach (EngineHost.Timer t in EngineHost.invokes) if (t.owner == this && t.name == methodName) t.cancelled = true;
            EngineHost.invokes.RemoveAll(t => t.cancelled);
        }

        /// <summary>Runs the routine to its first yield now, then once a frame after Update while its wait allows.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (!go.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                return null;
            }
            Coroutine co = new Coroutine { owner = this, routine = routine };
            EngineHost.Advance(co);
            if (!co.done) EngineHost.coroutines.Add(co);
            return co;
        }
    }
}
