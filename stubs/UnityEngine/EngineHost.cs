// Stand-in for the Unity engine (UnityEngine): the frame loop, scenes, Instantiate and the host-facing EngineHost (not Unity API).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Unity's part, driven by the host: scene builders and prefab templates, one frame per Step,
    /// input, contacts and wheel ground reported in place of physics.
    /// </summary>
    public static class EngineHost
    {
        internal class Timer
        {
            internal MonoBehaviour owner;
            internal string name;
            internal float due, rate;   // rate < 0: once
            internal bool cancelled;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();   // live objects, in creation order
        internal static readonly List<Object> toDestroy = new List<Object>();
        internal static readonly List<Timer> invokes = new List<Timer>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<AsyncOperation> loads = new List<AsyncOperation>();
        internal static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        internal static readonly Dictionary<string, Func<GameObject>> prefabs = new Dictionary<string, Func<GameObject>>();
        internal static readonly Dictionary<string, GameObject> templates = new Dictionary<string, GameObject>();
        internal static string resourcesFolder = Path.Combine(AppContext.BaseDirectory, "Resources"), pendingLoad;
        internal static int assetDepth, frame;
        static double time, realtime;   // summed in double so that many small steps add up exactly
        internal static List<Component> deferredAwake;   // set while a scene builds: Awake waits for the builder to finish

        public static event Action AfterUpdate;

        public static void RegisterScene(string name, Action build) { scenes[name] = build; }

        /// <summary>Resources.Load(path) returns the template this builds, once, as an asset (not alive, no messages).</summary>
        public static void RegisterPrefab(string path, Func<GameObject> build)
        {
            prefabs[path] = build;
            templates.Remove(path);
        }

        public static void SetResourcesFolder(string dir) { resourcesFolder = dir; }

        public static void SetLayers(Dictionary<int, string> layers)
        {
            foreach (KeyValuePair<int, string> l in layers) LayerMask.names[l.Key] = l.Value;
        }

        public static void SetEditor(bool isEditor) { Application.isEditor = isEditor; }

        public static void SetAxis(string name, float v) { Input.axes[name] = v; }

        /// <summary>GetKeyDown/GetKeyUp report the change during the next frame.</summary>
        public static void SetKey(KeyCode k, bool down)
        {
            if (down ? Input.held.Add(k) : Input.held.Remove(k)) (down ? Input.nextDown : Input.nextUp).Add(k);
        }

        /// <summary>The touches stay as given until set again.</summary>
        public static void SetTouches(Touch[] t) { Input.touchList = t ?? new Touch[0]; }
        public static void SetAcceleration(Vector3 a) { Input.acceleration = a; }
        public static void SetWheelGround(WheelCollider w, Collider ground) { w.ground = ground; }

        /// <summary>
        /// Two colliders start (enter) or stop touching: OnTriggerEnter/Exit(Collider) if either is a trigger, else
        /// OnCollisionEnter/Exit(Collision), to each side's object and to the object of its attached Rigidbody.
        /// </summary>
        public static void Contact(Collider a, Collider b, bool enter)
        {
            if (a == null || b == null || !a.enabled || !b.enabled) return;
            bool trigger = a.isTrigger || b.isTrigger;
            string msg = (trigger ? "OnTrigger" : "OnCollision") + (enter ? "Enter" : "Exit");
            Hit(a, b, msg, trigger);
            Hit(b, a, msg, trigger);
        }

        static void Hit(Collider self, Collider other, string msg, bool trigger)
        {
            object arg = trigger ? (object)other : new Collision(self, other);
            self.gameObject.Message(msg, arg, true, SendMessageOptions.DontRequireReceiver);
            Rigidbody r = self.attachedRigidbody;
            if (r != null && r.gameObject != self.gameObject) r.gameObject.Message(msg, arg, true, SendMessageOptions.DontRequireReceiver);
        }

        /// <summary>
        /// One frame of dt seconds: pending scene switch, Start for new components, FixedUpdate, Update, Invoke and
        /// coroutines, AfterUpdate, LateUpdate, then the deferred Destroys (and a scene load asked for in the frame).
        /// </summary>
        public static void Step(float dt)
        {
            frame++;
            Time.unscaledDeltaTime = dt;
            Time.deltaTime = dt * Time.timeScale;
            Time.time = (float)(time += Time.deltaTime);
            Time.realtimeSinceStartup = (float)(realtime += dt);
            Input.NewFrame();
            foreach (AsyncOperation op in loads.ToArray())
            {
                if (++op.stage <= 3) { op.progress = 0.3f * op.stage; continue; }
                loads.Remove(op);
                LoadScene(op.scene);
                op.progress = 1;
                op.isDone = true;
            }
            if (pendingLoad != null) LoadScene(pendingLoad);
            Pass(null);
            Pass("FixedUpdate");
            Pass("Update");
            foreach (Timer t in invokes.ToArray())
            {
                if (t.cancelled || t.due > Time.time) continue;
                if (t.owner == null) { invokes.Remove(t); continue; }
                if (t.rate < 0) invokes.Remove(t);
                else t.due += t.rate;
                if (!Send(t.owner, t.name, null, false)) Debug.LogError("Trying to Invoke method: " + t.owner.GetType().Name + "." + t.name + " couldn't be called.");
            }
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (co.owner == null) co.done = true;
                if (co.done || co.frame >= frame) continue;
                if (co.wait is AsyncOperation op && !op.isDone) continue;
                Advance(co);
            }
            coroutines.RemoveAll(c => c.done);
            AfterUpdate?.Invoke();
            Pass("LateUpdate");
            foreach (Object o in toDestroy.ToArray()) Kill(o);
            toDestroy.Clear();
            objects.RemoveAll(g => g.destroyed);
            if (pendingLoad != null) LoadScene(pendingLoad);
            PlayerPrefs.Save();
        }

        /// <summary>For tests: destroys everything and clears time, input, prefs, timers and the loaded scene; registrations stay.</summary>
        public static void Reset()
        {
            foreach (GameObject g in objects.ToArray()) Kill(g);
            objects.Clear();
            toDestroy.Clear();
            invokes.Clear();
            coroutines.Clear();
            loads.Clear();
            templates.Clear();
            pendingLoad = null;
            deferredAwake = null;
            assetDepth = frame = 0;
            Time.deltaTime = Time.unscaledDeltaTime = Time.time = Time.realtimeSinceStartup = 0;
            time = realtime = 0;
            Time.timeScale = 1;
            Input.Reset();
            PlayerPrefs.Reset();
            Application.loadedLevelName = "";
            Random.rng = new System.Random(1);
        }

        /// <summary>Destroys the roots not kept by DontDestroyOnLoad, then builds the scene; Awake runs after the builder.</summary>
        static void LoadScene(string name)
        {
            pendingLoad = null;
            Action build;
            if (!scenes.TryGetValue(name, out build))
            {
                Debug.LogError("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
                return;
            }
            foreach (GameObject g in objects.ToArray()) if (!g.destroyed && g.transform.parent == null && !g.keep) Kill(g);
            objects.RemoveAll(g => g.destroyed);
            Application.loadedLevelName = name;
            List<Component> awake = deferredAwake = new List<Component>();
            try { build(); }
            finally { deferredAwake = null; }
            foreach (Component c in awake) Wake(c);
        }

        static void Pass(string msg)
        {
            foreach (GameObject g in objects.ToArray())
                foreach (Component c in g.comps.ToArray())
                {
                    MonoBehaviour b = c as MonoBehaviour;
                    if (b == null || b.destroyed || !b.awoken || !b.enabled || !g.activeInHierarchy) continue;
                    if (msg == null)
                    {
                        if (b.started) continue;
                        b.started = true;
                        Send(b, "Start", null, false);
                    }
                    else if (b.started) Send(b, msg, null, false);
                }
        }

        internal static void Kill(Object o)
        {
            if (o.destroyed) return;
            GameObject g = o as GameObject;
            Component c = o as Component;
            if (g != null)
            {
                foreach (Transform ch in g.transform.children.ToArray()) Kill(ch.gameObject);
                foreach (Component x in g.comps) x.destroyed = true;
                Transform p = g.transform.par;
                if (p != null) p.children.Remove(g.transform);
            }
            else if (c is Transform) return;
            else if (c != null) c.gameObject.comps.Remove(c);
            o.destroyed = true;
        }

        /// <summary>Awake, once, when the component is live and its object active in the hierarchy.</summary>
        internal static void Wake(Component c)
        {
            if (c.awoken || c.destroyed || c.gameObject.asset || !c.gameObject.activeInHierarchy) return;
            if (deferredAwake != null) { deferredAwake.Add(c); return; }
            c.awoken = true;
            Send(c, "Awake", null, false);
        }

        internal static void WakeTree(Transform t)
        {
            if (!t.gameObject.activeInHierarchy) return;
            foreach (Component c in t.gameObject.comps.ToArray()) Wake(c);
            foreach (Transform ch in t.children.ToArray()) WakeTree(ch);
        }

        internal static void StopInactive()
        {
            foreach (Coroutine c in coroutines) if (!c.owner.gameObject.activeInHierarchy) c.done = true;
            coroutines.RemoveAll(c => c.done);
        }

        static readonly Dictionary<(Type, string, Type), MethodInfo> methods = new Dictionary<(Type, string, Type), MethodInfo>();

        /// <summary>
        /// Finds the named instance method (any access) in the most-derived class that declares one: a one-parameter
        /// method taking the argument if there is an argument, else a parameterless one.
        /// </summary>
        static MethodInfo FindMethod(Type type, string name, Type argType)
        {
            MethodInfo m;
            if (methods.TryGetValue((type, name, argType), out m)) return m;
            for (Type t = type; t != null && m == null; t = t.BaseType)
                foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (mi.Name != name || mi.ContainsGenericParameters) continue;
                    ParameterInfo[] p = mi.GetParameters();
                    if (p.Length == 1 && argType != null && (argType == typeof(void) ? !p[0].ParameterType.IsValueType : p[0].ParameterType.IsAssignableFrom(argType))) { m = mi; break; }
                    if (p.Length == 0) m = mi;
                }
            methods[(type, name, argType)] = m;
            return m;
        }

        /// <summary>Calls a message method by name; an exception is logged and the frame goes on, as in Unity.</summary>
        internal static bool Send(Component c, string name, object arg, bool hasArg)
        {
            MethodInfo m = FindMethod(c.GetType(), name, !hasArg ? null : arg == null ? typeof(void) : arg.GetType());
            if (m == null) return false;
            try
            {
                object r = m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 1 ? new[] { arg } : null, null);
                if (r is IEnumerator e && c is MonoBehaviour mb) mb.StartCoroutine(e);
            }
            catch (Exception ex)
            {
                Debug.LogError(ex);
            }
            return true;
        }

        /// <summary>Runs a coroutine to its next wait.</summary>
        internal static void Advance(Coroutine co)
        {
            try
            {
                if (co.routine.MoveNext())
                {
                    co.wait = co.routine.Current;
                    co.frame = frame;
                    return;
                }
            }
            catch (Exception ex)
            {
                Debug.LogError(ex);
            }
            co.done = true;
        }

        /// <summary>
        /// Instantiate: copies a GameObject tree (or a component's whole object) with every component; fields are
        /// copied, and references to objects of the copied tree, also inside arrays and lists, point to the copies.
        /// </summary>
        internal static Object Clone(Object original, bool place, Vector3 position, Quaternion rotation)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject src = original as GameObject ?? (original as Component)?.gameObject;
            if (src == null) return original.CloneShallow();
            Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            GameObject copy = CopyTree(src.transform, null, map);
            copy.name = src.name + "(Clone)";
            Transform ct = copy.transform;
            ct.lp = place ? position : src.transform.position;
            ct.lr = place ? rotation : src.transform.rotation;
            ct.ls = src.transform.lossyScale;
            foreach (KeyValuePair<object, object> kv in new List<KeyValuePair<object, object>>(map))
                if (kv.Key is Component) CopyFields(kv.Key, kv.Value, map);
            WakeTree(ct);
            return (Object)map[original];
        }

        static GameObject CopyTree(Transform s, Transform parent, Dictionary<object, object> map)
        {
            GameObject g = new GameObject(s.gameObject.name, s is RectTransform ? new RectTransform() : new Transform());
            g.self = s.gameObject.self;
            g.layer = s.gameObject.layer;
            g.tag = s.gameObject.tag;
            Transform t = g.transform;
            t.lp = s.lp;
            t.lr = s.lr;
            t.ls = s.ls;
            t.par = parent;
            if (parent != null) parent.children.Add(t);
            map[s.gameObject] = g;
            map[s] = t;
            foreach (Component c in s.gameObject.comps)
            {
                if (c is Transform) continue;
                Component n = (Component)Activator.CreateInstance(c.GetType(), true);
                n.go = g;
                g.comps.Add(n);
                map[c] = n;
            }
            foreach (Transform ch in s.children) CopyTree(ch, t, map);
            return g;
        }

        /// <summary>The fields below Component (below Transform for a RectTransform), or all fields of a plain object; [NonSerialized] ones keep the copy's own value.</summary>
        static void CopyFields(object src, object dst, Dictionary<object, object> map)
        {
            for (Type t = src.GetType(); t != null && t != typeof(Component) && t != typeof(Transform); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!f.IsDefined(typeof(NonSerializedAttribute), false)) f.SetValue(dst, Remap(f.GetValue(src), map));
        }

        static readonly MethodInfo memberwiseClone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

        /// <summary>
        /// A field value for the copy: objects of the tree map to their copies; arrays, lists and the game's
        /// [Serializable] classes and structs are copied (as Unity's serialization would); anything else is shared.
        /// </summary>
        static object Remap(object v, Dictionary<object, object> map)
        {
            object m;
            if (v == null || v is string) return v;
            if (map.TryGetValue(v, out m)) return m;
            if (v is Object) return v;
            if (v is Array a)
            {
                Array n = (Array)a.Clone();
                if (a.Rank == 1 && !a.GetType().GetElementType().IsValueType)
                    for (int i = 0; i < n.Length; i++) n.SetValue(Remap(a.GetValue(i), map), i);
                return n;
            }
            Type type = v.GetType();
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList n = (IList)Activator.CreateInstance(type);
                foreach (object e in (IList)v) n.Add(Remap(e, map));
                return n;
            }
            if (v is Events.UnityEventBase ev) return ev.Clone(x => Remap(x, map));
            if (type.IsPrimitive || type.IsEnum || type.Assembly == typeof(object).Assembly || !type.IsDefined(typeof(SerializableAttribute), false)) return v;
            m = map[v] = memberwiseClone.Invoke(v, null);
            CopyFields(v, m, map);
            return m;
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float unscaledDeltaTime { get; internal set; }
        /// <summary>Scaled time since the start.</summary>
        public static float time { get; internal set; }
        /// <summary>Unscaled time since the start, counted in frames' dt (not the wall clock).</summary>
        public static float realtimeSinceStartup { get; internal set; }
        public static float timeScale { get; set; } = 1;
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal object wait;
        internal int frame;
        internal bool done;
    }

    /// <summary>A LoadLevelAsync: progress 0.3, 0.6, 0.9 over the next frames, then the scene switches and isDone.</summary>
    public class AsyncOperation
    {
        internal string scene;
        internal int stage;

        public bool isDone { get; internal set; }
        public float progress { get; internal set; }
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; } = "";
        public static bool isPlaying { get { return true; } }
        public static bool isEditor { get; internal set; }

        /// <summary>Switches at the end of the current frame (or, called between frames, at the start of the next).</summary>
        public static void LoadLevel(string name) { EngineHost.pendingLoad = name; }

        public static AsyncOperation LoadLevelAsync(string levelName)
        {
            AsyncOperation op = new AsyncOperation { scene = levelName };
            EngineHost.loads.Add(op);
            return op;
        }
    }

    public class TextAsset : Object
    {
        internal TextAsset(string text) { this.text = text; }

        public string text { get; private set; }
    }

    public static class Resources
    {
        /// <summary>The prefab template registered for path, else the TextAsset "&lt;path&gt;.txt" of the resources folder, else null.</summary>
        public static Object Load(string path)
        {
            Func<GameObject> build;
            GameObject g;
            if (EngineHost.prefabs.TryGetValue(path, out build))
            {
                if (EngineHost.templates.TryGetValue(path, out g) && g != null) return g;
                EngineHost.assetDepth++;
                try { g = build(); }
                finally { EngineHost.assetDepth--; }
                EngineHost.templates[path] = g;
                return g;
            }
            string file = Path.Combine(EngineHost.resourcesFolder, path + ".txt");
            return File.Exists(file) ? new TextAsset(File.ReadAllText(file)) { name = Path.GetFileName(path) } : null;
        }

        public static T Load<T>(string path) where T : Object { return Load(path) as T; }
    }
}
