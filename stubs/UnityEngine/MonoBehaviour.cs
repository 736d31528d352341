// Stand-in for Unity's MonoBehaviour: script callbacks found by name, coroutines, Invoke, and SendMessage dispatch (engine not available here).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        internal override void EngineAwake() { Messages.CallCallback(this, "Awake"); }
        internal override void EngineEnable() { Messages.CallCallback(this, "OnEnable"); }
        internal override void EngineDisable() { Messages.CallCallback(this, "OnDisable"); }
        internal override void EngineDestroy() { Messages.CallCallback(this, "OnDestroy"); }

        // ---- coroutines ----
        public Coroutine StartCoroutine(IEnumerator routine) { return StartCoroutineNamed(routine, null); }
        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
        public Coroutine StartCoroutine(string methodName, object value)
        {
            MethodInfo m = Messages.FindMethod(GetType(), methodName, value);
            if (m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType))
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            IEnumerator routine = (IEnumerator)Messages.Invoke(this, m, value);
            return routine == null ? null : StartCoroutineNamed(routine, methodName);
        }

        internal Coroutine StartCoroutineNamed(IEnumerator routine, string methodName)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            if (isDestroyed || !gameObjectField.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            Coroutine co = new Coroutine(this, routine, methodName);
            PlayerLoop.coroutines.Add(co);
            co.Step();
            return co;
        }

        public void StopCoroutine(Coroutine routine) { if (routine != null && routine.owner == this) routine.Stop(); }
        public void StopCoroutine(IEnumerator routine)
        {
            foreach (Coroutine c in PlayerLoop.coroutines.ToArray()) if (c.owner == this && c.routine == routine) c.Stop();
        }
        public void StopCoroutine(string methodName)
        {
            foreach (Coroutine c in PlayerLoop.coroutines.ToArray()) if (c.owner == this && c.methodName == methodName) c.Stop();
        }
        public void StopAllCoroutines()
        {
            foreach (Coroutine c in PlayerLoop.coroutines.ToArray()) if (c.owner == this) c.Stop();
        }

        // ---- Invoke ----
        public void Invoke(string methodName, float time) { PlayerLoop.AddInvoke(this, methodName, time); }
        public void CancelInvoke() { PlayerLoop.invokes.RemoveAll(i => i.target == this); }
        public void CancelInvoke(string methodName) { PlayerLoop.invokes.RemoveAll(i => i.target == this && i.method == methodName); }
    }

    // Finds and calls script methods by name, as Unity's messaging does (public or private, base classes included).
    internal static class Messages
    {
        static readonly Dictionary<string, MethodInfo> callbacks = new Dictionary<string, MethodInfo>();

        internal static MethodInfo FindCallback(Type type, string name)
        {
            string key = type.AssemblyQualifiedName + ":" + name;
            MethodInfo m;
            if (callbacks.TryGetValue(key, out m)) return m;
            for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
            callbacks[key] = m;
            return m;
        }

        // A method with that name taking no parameter or one (preferring the one that fits the value).
        internal static MethodInfo FindMethod(Type type, string name, object value)
        {
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                MethodInfo[] ms = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(x => x.Name == name && x.GetParameters().Length <= 1).ToArray();
                if (ms.Length == 0) continue;
                MethodInfo best = ms.FirstOrDefault(x => x.GetParameters().Length == 1 && value != null && x.GetParameters()[0].ParameterType.IsInstanceOfType(value))
                    ?? ms.FirstOrDefault(x => x.GetParameters().Length == (value == null ? 0 : 1))
                    ?? ms[0];
                return best;
            }
            return null;
        }

        internal static void CallCallback(MonoBehaviour mb, string name)
        {
            MethodInfo m = FindCallback(mb.GetType(), name);
            if (m == null) return;
            object r = Invoke(mb, m, null);
            if (name == "Start" && r is IEnumerator && !mb.isDestroyed && mb.gameObjectField.activeInHierarchy)
                mb.StartCoroutineNamed((IEnumerator)r, "Start");
        }

        // Calls m with value (the parameter's default when null); an exception inside is logged.
        internal static object Invoke(object target, MethodInfo m, object value)
        {
            ParameterInfo[] ps = m.GetParameters();
            object[] args = ps.Length == 0 ? null : new[] { value ?? DefaultOf(ps[0].ParameterType) };
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException e)
            {
                PlayerLoop.LogException(e.InnerException ?? e);
                return null;
            }
        }

        static object DefaultOf(Type t) { return t.IsValueType ? Activator.CreateInstance(t) : null; }

        // Sends to every MonoBehaviour on an active object; true when one had the method.
        internal static bool Send(GameObject go, string name, object value)
        {
            if (go == null || !go.activeInHierarchy) return false;
            bool found = false;
            foreach (Component c in go.components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb == null || mb.isDestroyed) continue;
                MethodInfo m = FindMethod(mb.GetType(), name, value);
                if (m == null) continue;
                found = true;
                ParameterInfo[] ps = m.GetParameters();
                object arg = ps.Length == 1 ? value : null;
                if (arg != null && !ps[0].ParameterType.IsInstanceOfType(arg)) arg = TryConvert(arg, ps[0].ParameterType);
                Invoke(mb, m, arg);
            }
            return found;
        }

        internal static bool SendUpwards(GameObject go, string name, object value)
        {
            bool found = false;
            for (Transform t = go.transform; t != null; t = t.parent) found |= Send(t.gameObject, name, value);
            return found;
        }

        static object TryConvert(object v, Type t)
        {
            try { return Convert.ChangeType(v, t, System.Globalization.CultureInfo.InvariantCulture); } catch { return null; }
        }
    }
}
