// Stand-in for Unity's Component and Behaviour (enabled, OnEnable/OnDisable) (engine not available here).
using System;

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject gameObjectField;
        internal bool awoken;        // Awake done
        internal bool enabledState;  // OnEnable called and OnDisable not yet

        /// <summary>
        /// Neither gameObject nor transform checks isDestroyed here; in Unity, reading them on a
        /// destroyed component throws MissingReferenceException.
        /// </summary>
        public GameObject gameObject { get { return gameObjectField; } }
        public Transform transform { get { return gameObjectField.transform; } }
        public override string name { get { return gameObjectField.name; } set { gameObjectField.name = value; } }
        public string tag { get { return gameObjectField.tag; } set { gameObjectField.tag = value; } }
        /// <summary>
        /// Any string is compared as it is; Unity's CompareTag reports an error for a tag that is
        /// not defined in the project.
        /// </summary>
        public bool CompareTag(string t) { return gameObjectField.tag == t; }

        // ---- engine hooks (the player loop calls these) ----
        internal virtual bool EnabledFlag { get { return true; } }
        internal virtual void EngineAwake() { }
        internal virtual void EngineEnable() { }
        internal virtual void EngineDisable() { }
        internal virtual void EngineDestroy() { }
        internal virtual void EngineAdvance(float dt) { }

        public T GetComponent<T>() { return gameObjectField.GetComponent<T>(); }
        public Component GetComponent(Type type) { return gameObjectField.GetComponent(type); }
        public T[] GetComponents<T>() { return gameObjectField.GetComponents<T>(); }
        public Component[] GetComponents(Type type) { return gameObjectField.GetComponents(type); }
        public T GetComponentInChildren<T>() { return gameObjectField.GetComponentInChildren<T>(); }
        public T GetComponentInChildren<T>(bool includeInactive) { return gameObjectField.GetComponentInChildren<T>(includeInactive); }
        public Component GetComponentInChildren(Type type) { return gameObjectField.GetComponentInChildren(type); }
        public Component GetComponentInChildren(Type type, bool includeInactive) { return gameObjectField.GetComponentInChildren(type, includeInactive); }
        public T[] GetComponentsInChildren<T>() { return gameObjectField.GetComponentsInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return gameObjectField.GetComponentsInChildren<T>(includeInactive); }
        public Component[] GetComponentsInChildren(Type type) { return gameObjectField.GetComponentsInChildren(type); }
        public Component[] GetComponentsInChildren(Type type, bool includeInactive) { return gameObjectField.GetComponentsInChildren(type, includeInactive); }
        public T GetComponentInParent<T>() { return gameObjectField.GetComponentInParent<T>(); }
        public Component GetComponentInParent(Type type) { return gameObjectField.GetComponentInParent(type); }

        public void SendMessage(string methodName) { gameObjectField.SendMessage(methodName); }
    }

    public class Behaviour : Component
    {
        internal bool enabledField = true;

        internal override bool EnabledFlag { get { return enabledField; } }

        // Toggling calls OnEnable/OnDisable when the object is active (and the behaviour awake).
        public bool enabled
        {
            get { return enabledField; }
            set
            {
                if (enabledField == value) return;
                enabledField = value;
                PlayerLoop.EnabledChanged(this);
            }
        }
        public bool isActiveAndEnabled { get { return !isDestroyed && enabledField && gameObjectField.activeInHierarchy; } }
    }
}
