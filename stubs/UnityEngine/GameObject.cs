// Stand-in for the Unity engine's object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour): a hierarchy of named objects with components, the Awake/Start/Update lifecycle and
// SendMessage by reflection. No renderer, no physics.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// A hierarchy of objects with components, built by hand or from a prefab's view file, whose
    /// Awake, Start, Update and sent messages reach MonoBehaviours by reflection; unlike Unity,
    /// nothing here can be destroyed, so an object tests as null only when the reference itself is
    /// null.
    /// </summary>
    public class Object
    {
        public string name;

        /// <summary>
        /// A prefab loaded by Resources.Load is built anew from its view file as "name(Clone)".
        /// </summary>
        public static Object Instantiate(Object original)
        {
            GameObject prefab = original as GameObject;
            if (prefab == null || prefab.viewLines == null)
                throw new NotSupportedException("Only prefabs loaded by Resources.Load can be instantiated: " + original);
            // Unity clones any object, but here only a prefab with view lines can be instantiated;
            // anything else throws.
            return ViewBuilder.Build(prefab.name + "(Clone)", prefab.viewLines, true);
        }

        public override string ToString()
        {
            return name + " (" + GetType().Name + ")";
        }

        /// <summary>As in Unity, an object tests true where it exists.</summary>
        public static implicit operator bool(Object obj)
        {
            return !ReferenceEquals(obj, null);
        }

        public static bool operator ==(Object a, Object b)
        {
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !ReferenceEquals(a, b);
        }

        public override bool Equals(object other)
        {
            return ReferenceEquals(this, other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> sceneRoots = new List<GameObject>();

        internal readonly List<Component> components = new List<Component>();
        internal string[] viewLines;    // set on a prefab: the view file it is built from
        internal bool live;             // false for a prefab and while a clone is being built
        private bool activeSelfFlag = true;

        public int layer;
        public Transform transform { get; private set; }

        public GameObject(string name, params Type[] components) : this(name, true)
        {
            foreach (Type type in components)
                AddComponent(type);
        }

        internal GameObject(string name, bool goLive)
        {
            this.name = name;
            transform = new Transform();
            transform.gameObject = this;
            this.components.Add(transform);
            if (goLive)
            {
                live = true;
                sceneRoots.Add(this);
            }
        }

        public bool activeSelf
        {
            get { return activeSelfFlag; }
        }

        public bool activeInHierarchy
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parent)
                    if (!t.gameObject.activeSelfFlag)
                        return false;
                return live;
            }
        }

        public void SetActive(bool value)
        {
            if (activeSelfFlag == value)
                return;
            activeSelfFlag = value;
            // Turning an object on runs only Awake, and turning it off runs nothing, unlike Unity,
            // which also calls OnEnable and OnDisable.
            if (value)
                AwakeTree();
        }

        /// <summary>
        /// Finds an active object in the scene by name, or by a path from a root ("a/b").
        /// </summary>
        public static GameObject Find(string name)
        {
            string[] parts = name.TrimStart('/').Split('/');
            foreach (GameObject root in sceneRoots.ToArray())
            {
                if (parts.Length > 1)
                {
                    if (root.name != parts[0])
                        continue;
                    Transform found = root.transform.FindChild(name.TrimStart('/').Substring(parts[0].Length + 1));
                    if (found != null && found.gameObject.activeInHierarchy)
                        return found.gameObject;
                    continue;
                }
                GameObject go = FindInTree(root, name);
                if (go != null)
                    return go;
            }
            return null;
        }

        private static GameObject FindInTree(GameObject go, string name)
        {
            if (!go.activeSelfFlag)
                return null;
            if (go.name == name)
                return go;
            foreach (Transform child in go.transform.children)
            {
                GameObject found = FindInTree(child.gameObject, name);
                if (found != null)
                    return found;
            }
            return null;
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component c in components)
                if (c is T)
                    return c as T;
            return null;
        }

        /// <summary>
        /// Searches this object and its active children, depth first.
        /// </summary>
        public T GetComponentInChildren<T>() where T : class
        {
            T mine = GetComponent<T>();
            if (mine != null)
                return mine;
            foreach (Transform child in transform.children)
            {
                if (!child.gameObject.activeSelfFlag)
                    continue;
                T found = child.gameObject.GetComponentInChildren<T>();
                if (found != null)
                    return found;
            }
            return null;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            if (activeInHierarchy)
                c.CallAwake();
            return c;
        }

        /// <summary>
        /// Calls the method on every MonoBehaviour of this object, private methods included.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            // A method that no component has is skipped silently, whereas Unity's default
            // SendMessage logs an error.
            foreach (Component c in components.ToArray())
                if (c is MonoBehaviour)
                    ((MonoBehaviour)c).Invoke(methodName, value);
        }

        public void SendMessageUpwards(string methodName, object value = null)
        {
            for (Transform t = transform; t != null; t = t.parent)
                t.gameObject.SendMessage(methodName, value);
        }

        /// <summary>
        /// Runs Awake on the components of every object below that has become active.
        /// </summary>
        internal void AwakeTree()
        {
            if (!activeInHierarchy)
                return;
            foreach (Component c in components.ToArray())
                c.CallAwake();
            foreach (Transform child in transform.children.ToArray())
                child.gameObject.AwakeTree();
        }

        internal void GoLive()
        {
            live = true;
            foreach (Transform child in transform.children)
                child.gameObject.GoLive();
        }

        internal IEnumerable<GameObject> Tree()
        {
            yield return this;
            foreach (Transform child in transform.children.ToArray())
                foreach (GameObject go in child.gameObject.Tree())
                    yield return go;
        }
    }

    public class Component : Object
    {
        private GameObject owner;

        public GameObject gameObject
        {
            get { return owner; }
            internal set { owner = value; name = value.name; }
        }

        public Transform transform
        {
            get { return owner.transform; }
        }

        public T GetComponent<T>() where T : class
        {
            return owner.GetComponent<T>();
        }

        internal virtual void CallAwake() { }
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour
    {
        private bool awoken;
        internal bool started;

        public Coroutine StartCoroutine(System.Collections.IEnumerator routine)
        {
            // The coroutine runs in one global list that is not tied to this behaviour, whereas
            // Unity stops it when its object is deactivated or destroyed.
            return EngineLoop.Start(routine);
        }

        internal override void CallAwake()
        {
            if (awoken)
                return;
            awoken = true;
            Invoke("Awake", null);
        }

        internal void Invoke(string methodName, object value)
        {
            for (Type type = GetType(); type != null && type != typeof(MonoBehaviour); type = type.BaseType)
            {
                foreach (MethodInfo m in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name != methodName)
                        continue;
                    ParameterInfo[] ps = m.GetParameters();
                    object[] args = ps.Length == 0 ? null : new object[] { value };
                    if (ps.Length > 1 || (ps.Length == 1 && value != null && !ps[0].ParameterType.IsInstanceOfType(value)))
                        continue;
                    try
                    {
                        m.Invoke(this, args);
                    }
                    catch (TargetInvocationException e)
                    {
                        // An exception from the called method reaches the caller with its own
                        // stack trace, whereas Unity logs it and goes on with the frame.
                        System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                    }
                    return;
                }
            }
        }
    }
}
