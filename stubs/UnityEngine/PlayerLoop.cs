// Stand-in for Unity's player: the object registry, scene registry and loading, and the frame loop that the host and tests drive (engine not available here).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        /// <summary>
        /// Every frame moves the clock on by this fixed step, while Unity's frame time follows the
        /// real time each frame takes.
        /// </summary>
        public const float FrameTime = 1f / 30f;

        class SceneEntry { public Action build; public bool fromBundle; }
        internal class InvokeEntry { public MonoBehaviour target; public string method; public double due; }
        class DestroyEntry { public Object obj; public double due; }

        static readonly Dictionary<string, SceneEntry> scenes = new Dictionary<string, SceneEntry>();
        static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<InvokeEntry> invokes = new List<InvokeEntry>();
        internal static readonly List<AsyncOperation> pendingOperations = new List<AsyncOperation>();
        static readonly List<DestroyEntry> pendingDestroys = new List<DestroyEntry>();
        static readonly List<string> log = new List<string>();
        static long serialCounter;
        static int buildDepth;
        static string pendingScene;

        internal static double gameTime;
        internal static int frameCount;
        internal static string activeScene = string.Empty;

        public static bool QuitRequested { get; internal set; }
        public static List<string> Log { get { return log; } }
        internal static bool InFrame { get; private set; }
        internal static bool Building { get { return buildDepth > 0; } }
        internal static IEnumerable<GameObject> Objects { get { return objects.Where(g => !g.isDestroyed).ToArray(); } }

        internal static long NextSerial() { return ++serialCounter; }
        internal static void Register(GameObject go) { objects.Add(go); }

        // Every live GameObject and component; includeInactive = false keeps active ones only.
        internal static IEnumerable<Object> AllObjects(bool includeInactive)
        {
            foreach (GameObject g in Objects)
            {
                if (!includeInactive && !g.activeInHierarchy) continue;
                yield return g;
                foreach (Component c in g.components.ToArray()) if (!c.isDestroyed) yield return c;
            }
        }

        // ---- scenes ----
        public static void RegisterScene(string name, Action build, bool fromBundle = false)
        {
            scenes[name] = new SceneEntry { build = build, fromBundle = fromBundle };
        }

        internal static string SceneError(string name)
        {
            SceneEntry e;
            if (name != null && scenes.TryGetValue(name, out e) && (!e.fromBundle || AssetBundle.NamesScene(name))) return null;
            return "Scene '" + name + "' couldn't be loaded because it has not been added to the build settings or the AssetBundle has not been loaded.\n"
                + "To add a scene to the build settings use the menu File->Build Settings...";
        }

        internal static void RequestScene(string name)
        {
            string error = SceneError(name);
            if (error != null) { Debug.LogError(error); return; }
            pendingScene = name;
        }

        // Loads at once: destroys every object not kept by DontDestroyOnLoad, runs the builder with Awake/OnEnable
        // held back, then wakes every component on active objects in creation order.
        public static void LoadScene(string name)
        {
            string error = SceneError(name);
            if (error != null) throw new InvalidOperationException(error);
            ProcessDestroys(false);
            foreach (GameObject g in objects.Where(g => !g.isDestroyed && g.transform.parent == null && !g.dontDestroyOnLoad).ToArray())
                DestroyNow(g);
            objects.RemoveAll(g => g.isDestroyed);
            activeScene = name;
            long mark = serialCounter;
            buildDepth++;
            try { scenes[name].build(); }
            catch (Exception e) { LogException(e); }
            finally { buildDepth--; }
            foreach (Component c in objects.Where(g => g.serial > mark).SelectMany(g => g.components).OrderBy(c => c.serial).ToArray())
                Wake(c);
        }

        // ---- frames ----
        public static void RunFrame()
        {
            InFrame = true;
            try
            {
                frameCount++;
                gameTime += FrameTime;
                // Each operation still pending is completed at the start of the next frame,
                // whereas an asynchronous operation in Unity can take several frames.
                foreach (AsyncOperation op in pendingOperations.ToArray()) { pendingOperations.Remove(op); Safe(op.Complete); }

                // This loop itself sends only Start and Update to scripts, while Unity's frame
                // also sends FixedUpdate and LateUpdate.
                foreach (MonoBehaviour mb in LiveScripts())
                    if (!mb.isDestroyed && mb.enabledState && !mb.started)
                    {
                        mb.started = true;
                        Messages.CallCallback(mb, "Start");
                    }
                foreach (MonoBehaviour mb in LiveScripts())
                    if (!mb.isDestroyed && mb.enabledState && mb.started) Messages.CallCallback(mb, "Update");

                foreach (Coroutine co in coroutines.ToArray())
                    if (!co.done && co.Ready()) co.Step();
                coroutines.RemoveAll(c => c.done);

                foreach (InvokeEntry ie in invokes.ToArray())
                {
                    if (ie.due > gameTime + 1e-6 || !invokes.Contains(ie)) continue;
                    invokes.Remove(ie);
                    if (ie.target.isDestroyed) continue;
                    if (!ie.target.gameObject.activeInHierarchy) continue;
                    MethodInfoCall(ie.target, ie.method);
                }

                foreach (Component c in objects.Where(g => !g.isDestroyed).SelectMany(g => g.components).ToArray())
                    if (!c.isDestroyed && c.enabledState) Safe(() => c.EngineAdvance(FrameTime));

                ProcessDestroys(false);
            }
            finally
            {
                InFrame = false;
                Input.EndFrame();
            }
            if (pendingScene != null)
            {
                string s = pendingScene;
                pendingScene = null;
                if (SceneError(s) == null) LoadScene(s); else Debug.LogError(SceneError(s));
            }
        }

        public static void RunFor(float seconds)
        {
            double end = gameTime + seconds - 1e-6;
            while (gameTime < end) RunFrame();
        }

        // Restart: every object goes (kept ones too), PlayerPrefs are read back from their file on next use,
        // clock and frame count restart, input, pending load, QuitRequested and Log are cleared. Registered scenes stay.
        public static void Reset()
        {
            foreach (GameObject g in objects)
            {
                g.isDestroyed = true;
                foreach (Component c in g.components) c.isDestroyed = true;
            }
            objects.Clear();
            coroutines.Clear();
            invokes.Clear();
            pendingOperations.Clear();
            pendingDestroys.Clear();
            pendingScene = null;
            activeScene = string.Empty;
            gameTime = 0;
            frameCount = 0;
            Time.RestartClock();
            Input.Clear();
            PlayerPrefs.Unload();
            AssetBundle.UnloadAllForReset();
            Application.openedUrls.Clear();
            QuitRequested = false;
            log.Clear();
        }

        // ---- life cycle ----
        static MonoBehaviour[] LiveScripts()
        {
            return objects.Where(g => !g.isDestroyed).SelectMany(g => g.components).OfType<MonoBehaviour>()
                .Where(m => !m.isDestroyed).OrderBy(m => m.serial).ToArray();
        }

        // Awake (first time), then OnEnable when enabled; only on active objects.
        internal static void Wake(Component c)
        {
            if (c.isDestroyed || !c.gameObject.activeInHierarchy) return;
            if (!c.awoken)
            {
                c.awoken = true;
                Safe(c.EngineAwake);
            }
            if (c.isDestroyed || !c.gameObject.activeInHierarchy) return;
            if (c.EnabledFlag && !c.enabledState)
            {
                c.enabledState = true;
                Safe(c.EngineEnable);
            }
        }

        static void Sleep(Component c)
        {
            if (c.isDestroyed || !c.enabledState) return;
            c.enabledState = false;
            Safe(c.EngineDisable);
        }

        internal static void WakeAdded(Component c) { if (!Building) Wake(c); }

        static IEnumerable<GameObject> Hierarchy(GameObject go)
        {
            yield return go;
            foreach (Transform ch in go.transform.children.ToArray())
                foreach (GameObject g in Hierarchy(ch.gameObject)) yield return g;
        }

        internal static void ActiveChanged(GameObject go, bool nowActive)
        {
            if (Building) return;
            if (nowActive)
            {
                foreach (GameObject g in Hierarchy(go).ToArray())
                {
                    if (!g.activeInHierarchy) continue;
                    foreach (Component c in g.components.ToArray()) Wake(c);
                }
            }
            else
            {
                foreach (GameObject g in Hierarchy(go).ToArray())
                {
                    foreach (Component c in g.components.ToArray()) Sleep(c);
                    foreach (Coroutine co in coroutines.ToArray()) if (co.owner.gameObject == g) co.Stop();
                }
            }
        }

        internal static void EnabledChanged(Behaviour b)
        {
            if (Building || b.isDestroyed || !b.awoken || !b.gameObject.activeInHierarchy) return;
            if (b.enabledField) Wake(b); else Sleep(b);
        }

        // ---- destroying ----
        internal static void QueueDestroy(Object obj, float delay)
        {
            pendingDestroys.Add(new DestroyEntry { obj = obj, due = gameTime + delay });
        }

        static void ProcessDestroys(bool all)
        {
            foreach (DestroyEntry d in pendingDestroys.ToArray())
                if (all || d.due <= gameTime + 1e-6) { pendingDestroys.Remove(d); DestroyNow(d.obj); }
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj == null) return;
            GameObject go = obj as GameObject;
            if (go != null)
            {
                GameObject[] all = Hierarchy(go).ToArray();
                foreach (GameObject g in all) foreach (Component c in g.components.ToArray()) Sleep(c);
                foreach (GameObject g in all) foreach (Component c in g.components.ToArray()) DestroyComponentState(c);
                foreach (GameObject g in all) g.isDestroyed = true;
                if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
                objects.RemoveAll(g => g.isDestroyed);
                return;
            }
            Component comp = obj as Component;
            if (comp != null)
            {
                if (comp is Transform) { Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead."); return; }
                Sleep(comp);
                DestroyComponentState(comp);
                comp.gameObject.components.Remove(comp);
                return;
            }
            obj.isDestroyed = true;
        }

        static void DestroyComponentState(Component c)
        {
            if (c.isDestroyed) return;
            if (c.awoken) Safe(c.EngineDestroy);
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null)
            {
                foreach (Coroutine co in coroutines.ToArray()) if (co.owner == mb) co.Stop();
                invokes.RemoveAll(i => i.target == mb);
            }
            c.isDestroyed = true;
        }

        // ---- Invoke ----
        internal static void AddInvoke(MonoBehaviour mb, string method, float time)
        {
            invokes.Add(new InvokeEntry { target = mb, method = method, due = gameTime + Math.Max(0f, time) });
        }

        static void MethodInfoCall(MonoBehaviour mb, string method)
        {
            System.Reflection.MethodInfo m = Messages.FindMethod(mb.GetType(), method, null);
            if (m == null) { Debug.LogError("Trying to Invoke method: " + mb.GetType().Name + "." + method + " couldn't be called."); return; }
            Messages.Invoke(mb, m, null);
        }

        // ---- logging ----
        internal static void Safe(Action a)
        {
            try { a(); }
            catch (Exception e) { LogException(e); }
        }

        internal static void LogException(Exception e)
        {
            if (e is System.Reflection.TargetInvocationException && e.InnerException != null) e = e.InnerException;
            string line = "exception: " + e.GetType().FullName + ": " + e.Message;
            log.Add(line);
            Console.Error.WriteLine(line + "\n" + e.StackTrace);
        }

        internal static void AddLog(string line)
        {
            log.Add(line);
            Console.Error.WriteLine(line);
        }
    }
}
