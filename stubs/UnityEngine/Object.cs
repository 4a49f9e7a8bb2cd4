// Part of the Unity engine stand-in: objects, game objects, components, transforms, behaviours and cloning.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class SerializeField : Attribute { }

    public class Object
    {
        [NonSerialized] internal bool destroyed;
        string objName = "";
        public virtual string name { get { return objName; } set { objName = value; } }

        static bool Gone(Object o) { return (object)o == null || o.destroyed; }
        public static bool operator ==(Object a, Object b) { return Gone(a) || Gone(b) ? Gone(a) && Gone(b) : ReferenceEquals(a, b); }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !Gone(o); }
        public override bool Equals(object o) { return o is Object u ? this == u : o == null && destroyed; }
        public override int GetHashCode() { return base.GetHashCode(); }
        public override string ToString() { return name; }

        public static void Destroy(Object o) { if ((object)o != null) Engine.destroys.Add(o); }

        public static T Instantiate<T>(T original) where T : Object { return (T)Engine.Clone(original, null); }
        public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)Engine.Clone(original, parent); }
    }

    public sealed class GameObject : Object
    {
        [NonSerialized] internal List<Component> comps = new List<Component>();
        [NonSerialized] internal long serial;
        bool active = true;
        public string tag = "Untagged";
        public Transform transform { get; internal set; }
        public GameObject gameObject { get { return this; } }

        public GameObject() : this("New Game Object") { }
        public GameObject(string name)
        {
            this.name = name;
            serial = ++Engine.serials;
            transform = new Transform();
            Attach(transform);
            Engine.objects.Add(this);
        }

        internal void Attach(Component c) { c.gameObject = this; comps.Add(c); }

        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy { get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
        /// <summary>
        /// Only Awake is sent on activation here; Unity also sends OnEnable, and OnDisable on
        /// deactivation.
        /// </summary>
        public void SetActive(bool value)
        {
            if (active == value) return;
            active = value;
            if (activeInHierarchy) Engine.AwakeTree(this);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            if (typeof(Transform).IsAssignableFrom(type))
            {   // a RectTransform takes the place of the plain Transform, as in Unity
                if (type.IsInstanceOfType(transform)) return transform;
                var t = (Transform)Activator.CreateInstance(type, true);
                t.TakeOver(transform);
                comps[comps.FindIndex(x => ReferenceEquals(x, transform))] = t;
                t.gameObject = this;
                transform = t;
                return t;
            }
            var c = (Component)Activator.CreateInstance(type, true);
            Attach(c);
            if (c is MonoBehaviour b)
            {
                Engine.behaviours.Add(b);
                if (activeInHierarchy) Engine.Awake(b, true);
            }
            return c;
        }

        public T GetComponent<T>() { foreach (var c in comps) if (c is T t && !c.destroyed) return t; return default(T); }
        public Component GetComponent(Type type) { foreach (var c in comps) if (type.IsInstanceOfType(c) && !c.destroyed) return c; return null; }

        /// <summary>
        /// Only a whole name matches here; Unity's Find also accepts a path with slashes.
        /// </summary>
        public static GameObject Find(string name)
        {
            foreach (var o in Engine.objects) if (o.name == name && o.activeInHierarchy) return o;
            return null;
        }
    }

    public class Component : Object
    {
        [NonSerialized] internal GameObject go;
        public GameObject gameObject { get { return go; } internal set { go = value; } }
        public Transform transform { get { return go.transform; } }
        public override string name { get { return go.name; } set { go.name = value; } }
        public string tag { get { return go.tag; } set { go.tag = value; } }
        public T GetComponent<T>() { return go.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain field here: changing it sends nothing, while Unity sends OnEnable or OnDisable.
        /// </summary>
        public bool enabled = true;
    }

    public class Transform : Component
    {
        [NonSerialized] internal Transform parentT;
        [NonSerialized] internal List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;

        internal void TakeOver(Transform old)
        {
            parentT = old.parentT; children = old.children; localPosition = old.localPosition; localScale = old.localScale;
            if (parentT != null) parentT.children[parentT.children.FindIndex(x => ReferenceEquals(x, old))] = this;
            foreach (var c in children) c.parentT = this;
        }

        public Vector3 lossyScale { get { return parentT == null ? localScale : Vector3.Scale(parentT.lossyScale, localScale); } }
        public Vector3 position
        {
            // No rotation takes part here; Unity's position and lossyScale also apply the parents'
            // rotations.
            get { return parentT == null ? localPosition : parentT.position + Vector3.Scale(parentT.lossyScale, localPosition); }
            set { localPosition = parentT == null ? value : Div(value - parentT.position, parentT.lossyScale); }
        }
        static float Div(float a, float b) { return b == 0 ? 0 : a / b; }
        static Vector3 Div(Vector3 a, Vector3 b) { return new Vector3(Div(a.x, b.x), Div(a.y, b.y), Div(a.z, b.z)); }

        public Transform parent { get { return parentT; } set { SetParent(value); } }
        public void SetParent(Transform p) { SetParent(p, true); }
        public void SetParent(Transform p, bool worldPositionStays)
        {
            Vector3 pos = position, scale = lossyScale;
            if (parentT != null) Engine.Drop(parentT.children, this);
            parentT = p;
            p?.children.Add(this);
            if (worldPositionStays) { position = pos; localScale = p == null ? scale : Div(scale, p.lossyScale); }
            if (go.activeInHierarchy) Engine.AwakeTree(go);
        }
        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }
        /// <summary>
        /// A root gives 0 here; Unity gives its index among the scene's root objects.
        /// </summary>
        public int GetSiblingIndex() { return parentT == null ? 0 : parentT.children.IndexOf(this); }
        public void Translate(Vector3 v) { position += v; }
        public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z)); }
    }

    public class YieldInstruction { }
    public sealed class WaitForSeconds : YieldInstruction { internal float seconds; public WaitForSeconds(float seconds) { this.seconds = seconds; } }
    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner; internal IEnumerator routine; internal double resumeAt; internal long resumeFrame; internal bool done;
    }
    class Invocation { internal MonoBehaviour owner; internal string method; internal double due; }

    public class MonoBehaviour : Behaviour
    {
        [NonSerialized] internal bool awoken, started;

        public static void print(object message) { Debug.Log(message); }
        public void Invoke(string methodName, float time) { Engine.invokes.Add(new Invocation { owner = this, method = methodName, due = Engine.time + time }); }
        public void CancelInvoke() { Engine.invokes.RemoveAll(i => ReferenceEquals(i.owner, this)); }
        /// <summary>
        /// On an inactive object this runs the routine to its first yield; Unity refuses and logs
        /// an error.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var c = new Coroutine { owner = this, routine = routine };
            Engine.coroutines.Add(c);
            Engine.Step(c);
            return c;
        }
    }

    // The scene, the frame loop and cloning: driven through Host.
    static class Engine
    {
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static List<Invocation> invokes = new List<Invocation>();
        internal static List<Coroutine> coroutines = new List<Coroutine>();
        internal static List<Object> destroys = new List<Object>();
        internal static double time;
        internal static long serials, frame;
        internal static string pendingScene;

        static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal static MethodInfo Method(Type t, string name)
        {
            if (methods.TryGetValue((t, name), out var m)) return m;
            for (var k = t; k != null && m == null; k = k.BaseType)
                m = k.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
            return methods[(t, name)] = m;
        }

        // Calls a message method if the behaviour has it; an exception is logged and the frame goes on.
        internal static void Send(MonoBehaviour b, string name)
        {
            var m = Method(b.GetType(), name);
            if (m == null) return;
            try
            {
                var r = m.Invoke(b, null);
                if (r is IEnumerator e) b.StartCoroutine(e);
            }
            catch (TargetInvocationException e) { Log(b, name, e.InnerException); }
        }
        internal static void Log(MonoBehaviour b, string name, Exception e) { Host.Out.WriteLine("Exception in " + b.GetType().Name + "." + name + ": " + e.Message); }

        // While the host builds a scene, a behaviour added to an active object wakes once the scene is built (its
        // Inspector values set), as in Unity; activating an object wakes its behaviours at once.
        internal static List<MonoBehaviour> deferred;
        internal static void Awake(MonoBehaviour b, bool added = false)
        {
            if (b.awoken) return;
            if (added && deferred != null) { deferred.Add(b); return; }
            b.awoken = true; Send(b, "Awake");
        }
        internal static void Build(string name)
        {
            deferred = new List<MonoBehaviour>();
            try { Host.BuildScene?.Invoke(name); }
            finally
            {
                var list = deferred; deferred = null;
                foreach (var b in list) if (!b.destroyed && b.gameObject.activeInHierarchy) Awake(b);
            }
        }
        internal static void AwakeTree(GameObject g)
        {
            if (!g.activeInHierarchy) return;
            foreach (var c in g.comps.ToArray()) if (c is MonoBehaviour b && !b.destroyed) Awake(b);
            foreach (var t in g.transform.children.ToArray()) AwakeTree(t.gameObject);
        }
        static bool Live(MonoBehaviour b) { return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy; }
        static void StartNew()
        {
            for (int i = 0; i < behaviours.Count; i++)
            {
                var b = behaviours[i];
                if (!b.started && Live(b)) { b.started = true; Send(b, "Start"); }
            }
        }

        internal static void Step(Coroutine c)
        {
            try
            {
                if (!c.routine.MoveNext()) { c.done = true; return; }
                var y = c.routine.Current;
                // A yielded Coroutine waits one frame here, not until it finishes as in Unity.
                c.resumeAt = y is WaitForSeconds w ? time + w.seconds : time;
                c.resumeFrame = frame + 1;
            }
            catch (Exception e)
            {
                c.done = true;
                string n = c.routine.GetType().Name; int a = n.IndexOf('<'), z = n.IndexOf('>');
                Log(c.owner, a >= 0 && z > a ? n.Substring(a + 1, z - a - 1) : n, e);
            }
        }

        internal static void Frame()
        {
            time += Host.FrameTime;
            frame++;
            Input.BeginFrame();
            StartNew(); // as in Unity, a loaded scene's Start runs before its first input events
            Input.SendMouseEvents();
            StartNew(); // and scripts enabled by those events start before their first Update
            // LateUpdate and FixedUpdate are never sent here, unlike in Unity.
            foreach (var b in behaviours.ToArray()) if (b.started && Live(b)) Send(b, "Update");
            foreach (var inv in invokes.ToArray())
                if (inv.due <= time + 1e-6 && invokes.Remove(inv) && !inv.owner.destroyed) Send(inv.owner, inv.method);
            foreach (var c in coroutines.ToArray())
            {
                if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy) c.done = true;
                else if (!c.done && c.resumeFrame <= frame && c.resumeAt <= time + 1e-6) Step(c);
            }
            coroutines.RemoveAll(c => c.done);
            // OnGUI is sent once a frame here; Unity sends it for each GUI event, at least layout
            // and repaint.
            foreach (var b in behaviours.ToArray()) if (b.started && Live(b)) Send(b, "OnGUI");
            GUI.EndFrame();
            var due = destroys; destroys = new List<Object>();
            foreach (var d in due) Remove(d);
            behaviours.RemoveAll(b => b.destroyed);
            if (pendingScene != null)
            {
                string name = pendingScene;
                Clear();
                Build(name);
            }
        }

        internal static void Clear()
        {
            foreach (var o in objects) { o.destroyed = true; foreach (var c in o.comps) c.destroyed = true; }
            objects.Clear(); behaviours.Clear(); invokes.Clear(); coroutines.Clear(); destroys.Clear();
            pendingScene = null;
        }

        /// <summary>
        /// Removal sends no OnDestroy or OnDisable, which Unity sends.
        /// </summary>
        static void Remove(Object o)
        {
            if (o.destroyed) return;
            if (o is GameObject g)
            {
                foreach (var t in g.transform.children.ToArray()) Remove(t.gameObject);
                if (g.transform.parentT != null) Drop(g.transform.parentT.children, g.transform);
                Drop(objects, g);
                foreach (var c in g.comps) c.destroyed = true;
                g.destroyed = true;
            }
            else if (o is Component c && !(o is Transform))
            {
                Drop(c.gameObject.comps, c);
                c.destroyed = true;
            }
            else o.destroyed = true;
            invokes.RemoveAll(i => i.owner.destroyed);
        }

        internal static void Drop<T>(List<T> list, T item) { int i = list.FindIndex(x => ReferenceEquals(x, item)); if (i >= 0) list.RemoveAt(i); }

        // Instantiate: copies the tree, the components' serialised fields, remapping references into the tree.
        internal static Object Clone(Object original, Transform parent)
        {
            if (original is Component oc) return ((GameObject)Clone(oc.gameObject, parent)).comps[oc.gameObject.comps.FindIndex(x => ReferenceEquals(x, oc))];
            if (!(original is GameObject og)) throw new ArgumentException("Instantiate: only game objects and components can be cloned here");
            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            var clone = CopyTree(og, map);
            clone.name = og.name + "(Clone)";
            if (parent != null) { clone.transform.parentT = parent; parent.children.Add(clone.transform); }
            else clone.transform.localPosition = og.transform.position;
            foreach (var pair in map)
                if (pair.Key is Component from && !(from is Transform)) CopyFields(from, (Component)pair.Value, map);
            AwakeTree(clone);
            return clone;
        }

        static GameObject CopyTree(GameObject o, Dictionary<Object, Object> map)
        {
            var g = new GameObject(o.name) { tag = o.tag };
            if (!o.activeSelf) g.SetActive(false);
            map[o] = g;
            if (o.transform.GetType() != typeof(Transform)) g.AddComponent(o.transform.GetType());
            CopyFields(o.transform, g.transform, map);
            map[o.transform] = g.transform;
            foreach (var c in o.comps)
            {
                if (c is Transform) continue;
                var n = (Component)Activator.CreateInstance(c.GetType(), true);
                g.Attach(n);
                if (n is MonoBehaviour b) behaviours.Add(b);
                map[c] = n;
            }
            foreach (var t in o.transform.children)
            {
                var ct = CopyTree(t.gameObject, map);
                ct.transform.parentT = g.transform;
                g.transform.children.Add(ct.transform);
            }
            return g;
        }

        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            for (var t = from.GetType(); t != typeof(Component) && t != null; t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    bool engine = t.Assembly == typeof(Object).Assembly;
                    if (f.IsDefined(typeof(NonSerializedAttribute)) || !(engine || f.IsPublic || f.IsDefined(typeof(SerializeField)))) continue;
                    // As in Unity, a field of a plain class not marked [Serializable] keeps the clone's own initial value.
                    if (!engine && !(f.FieldType.IsValueType || f.FieldType.IsSerializable || typeof(Object).IsAssignableFrom(f.FieldType))) continue;
                    f.SetValue(to, Remap(f.GetValue(from), map));
                }
        }

        static object Remap(object v, Dictionary<Object, Object> map)
        {
            if (v is Object o) return map.TryGetValue(o, out var m) ? m : (v is Material mat ? mat.Copy() : v);
            // Multi-dimensional arrays are copied here, though Unity does not serialise them,
            // leaving the clone's own value.
            if (v is Array md && md.Rank > 1) return md.Clone();
            if (v is Array a)
            {
                var n = (Array)a.Clone();
                for (int i = 0; i < n.Length; i++) if (n.GetValue(i) is Object e) n.SetValue(Remap(e, map), i);
                return n;
            }
            if (v is IList l && v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>))
            {
                var n = (IList)Activator.CreateInstance(v.GetType());
                foreach (var e in l) n.Add(Remap(e, map));
                return n;
            }
            return v;
        }
    }
}
