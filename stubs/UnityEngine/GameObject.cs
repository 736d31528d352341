// Stand-in for Unity's GameObject: name, tag, activity, components, Find, SendMessage (engine not available here).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfField = true;
        internal bool dontDestroyOnLoad;
        Transform transformField;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, new Type[0]) { }
        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            transformField = new Transform();
            Attach(transformField);
            PlayerLoop.Register(this);
            foreach (Type t in components) AddComponent(t);
        }

        public Transform transform { get { return transformField; } }
        public GameObject gameObject { get { return this; } }
        /// <summary>
        /// Any string is accepted as a tag here, and CompareTag below only compares strings. Unity
        /// throws when a tag that is not defined in its tag list is assigned, and logs an error
        /// when CompareTag is given one.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        public bool activeSelf { get { return activeSelfField; } }
        public bool activeInHierarchy
        {
            get
            {
                if (isDestroyed) return false;
                for (Transform t = transformField; t != null; t = t.parentField)
                    if (!t.gameObject.activeSelfField) return false;
                return true;
            }
        }
        public bool CompareTag(string t) { return tag == t; }

        // Deactivating calls OnDisable on its (and its children's) enabled behaviours and stops their coroutines;
        // activating wakes them (Awake the first time, then OnEnable).
        public void SetActive(bool value)
        {
            if (isDestroyed || activeSelfField == value) return;
            bool was = activeInHierarchy;
            activeSelfField = value;
            bool now = activeInHierarchy;
            if (was != now) PlayerLoop.ActiveChanged(this, now);
        }

        // ---- components ----
        internal void Attach(Component c) { c.gameObjectField = this; components.Add(c); }

        internal void ReplaceTransform(Transform nt)
        {
            Transform old = transformField;
            nt.gameObjectField = this;
            nt.CopyLocalFrom(old);
            nt.parentField = old.parentField;
            if (old.parentField != null) old.parentField.children[old.parentField.children.IndexOf(old)] = nt;
            nt.children.AddRange(old.children);
            foreach (Transform ch in nt.children) ch.parentField = nt;
            old.children.Clear();
            components[components.IndexOf(old)] = nt;
            old.isDestroyed = true;
            transformField = nt;
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            if (!typeof(Component).IsAssignableFrom(type) || type.IsAbstract)
                throw new ArgumentException("AddComponent: '" + type + "' is not a component type");
            if (type == typeof(Transform)) return transformField;
            if (type == typeof(RectTransform))
            {
                if (!(transformField is RectTransform)) ReplaceTransform(new RectTransform());
                return transformField;
            }
            foreach (RequireComponent rc in type.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (Type req in new[] { rc.m_Type0, rc.m_Type1 })
                    if (req != null && GetComponent(req) == null) AddComponent(req);
            Component c = (Component)Activator.CreateInstance(type, true);
            Attach(c);
            PlayerLoop.WakeAdded(c);
            return c;
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component GetComponent(Type type)
        {
            foreach (Component c in components) if (!c.isDestroyed && type.IsInstanceOfType(c)) return c;
            return null;
        }
        public T[] GetComponents<T>() { return GetComponents(typeof(T)).Cast<T>().ToArray(); }
        public Component[] GetComponents(Type type) { return components.Where(c => !c.isDestroyed && type.IsInstanceOfType(c)).ToArray(); }

        // Depth first: this object, then its children. Only active objects unless includeInactive.
        public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }
        public T GetComponentInChildren<T>(bool includeInactive) { return (T)(object)GetComponentInChildren(typeof(T), includeInactive); }
        public Component GetComponentInChildren(Type type) { return GetComponentInChildren(type, false); }
        public Component GetComponentInChildren(Type type, bool includeInactive)
        {
            return InChildren(type, includeInactive).FirstOrDefault();
        }
        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return InChildren(typeof(T), includeInactive).Cast<T>().ToArray(); }
        public Component[] GetComponentsInChildren(Type type) { return GetComponentsInChildren(type, false); }
        public Component[] GetComponentsInChildren(Type type, bool includeInactive) { return InChildren(type, includeInactive).ToArray(); }

        IEnumerable<Component> InChildren(Type type, bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy) yield break;
            foreach (Component c in GetComponents(type)) yield return c;
            foreach (Transform ch in transformField.children.ToArray())
                foreach (Component c in ch.gameObject.InChildren(type, includeInactive)) yield return c;
        }

        public T GetComponentInParent<T>() { return (T)(object)GetComponentInParent(typeof(T)); }
        public Component GetComponentInParent(Type type)
        {
            for (Transform t = transformField; t != null; t = t.parentField)
            {
                if (!t.gameObject.activeInHierarchy) continue;
                Component c = t.gameObject.GetComponent(type);
                if (c != null) return c;
            }
            return null;
        }

        // ---- messages: any public or private instance method of that name on this object's MonoBehaviours ----
        public void SendMessage(string methodName) { SendMessage(methodName, null); }
        public void SendMessage(string methodName, object value)
        {
            if (!Messages.Send(this, methodName, value)) Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        // ---- finding ----
        // By name (active objects only), or by a hierarchy path "Root/Child/Grandchild".
        public static GameObject Find(string name)
        {
            if (name == null) return null;
            if (name.Contains("/"))
            {
                string[] parts = name.TrimStart('/').Split('/');
                foreach (GameObject root in PlayerLoop.Objects.Where(g => g.transform.parentField == null && g.name == parts[0]).ToArray())
                {
                    Transform t = parts.Length == 1 ? root.transform : root.transform.Find(string.Join("/", parts.Skip(1)));
                    if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                }
                return null;
            }
            return PlayerLoop.Objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
        }
        /// <summary>
        /// A tag that is not defined gives null here, and an empty array in FindGameObjectsWithTag
        /// below. Unity throws for an undefined tag in both.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) { return PlayerLoop.Objects.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy); }
        public static GameObject[] FindGameObjectsWithTag(string tag) { return PlayerLoop.Objects.Where(g => g.tag == tag && g.activeInHierarchy).ToArray(); }
    }
}
