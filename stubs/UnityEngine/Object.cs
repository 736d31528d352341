// Stand-in for Unity's Object base class: null-equality of destroyed objects, Destroy, DontDestroyOnLoad (engine not available here).
using System;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool isDestroyed;
        internal readonly long serial = PlayerLoop.NextSerial();
        string objectName = string.Empty;

        public virtual string name { get { return objectName; } set { objectName = value ?? string.Empty; } }

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.isDestroyed; }
        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !IsNull(o); }
        // Reference equality (a destroyed object also equals null), so lists and dictionaries keep working after Destroy.
        public override bool Equals(object other) { return other == null ? isDestroyed : ReferenceEquals(this, other); }
        public override int GetHashCode() { return serial.GetHashCode(); }
        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        // Destroy: carried out at the end of the current frame (at once outside a frame), or after t seconds.
        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t)
        {
            if (IsNull(obj)) return;
            if (t > 0f || PlayerLoop.InFrame) PlayerLoop.QueueDestroy(obj, t);
            else PlayerLoop.DestroyNow(obj);
        }
        public static void DestroyImmediate(Object obj) { if (!IsNull(obj)) PlayerLoop.DestroyNow(obj); }

        // Keeps the object's root GameObject across SceneManager.LoadScene.
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target is Component ? ((Component)target).gameObject : null);
            if (IsNull(go)) return;
            go.transform.root.gameObject.dontDestroyOnLoad = true;
        }

        // Active objects only (as Unity).
        public static T FindObjectOfType<T>() where T : Object { return FindObjectsOfType<T>().FirstOrDefault(); }
        public static T[] FindObjectsOfType<T>() where T : Object { return PlayerLoop.AllObjects(false).OfType<T>().ToArray(); }
    }
}
