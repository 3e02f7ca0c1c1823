/*
 * Stand-in for Unity's player loop, not Unity itself: the host's entry points Frame and Reset,
 * the messages found by name, coroutines, Invoke timers, destruction and Instantiate's copy.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        internal static readonly List<Coroutine> routines = new List<Coroutine>();
        internal static readonly List<Timer> invokes = new List<Timer>();
        internal static double clock;
        internal static int frame;
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        internal class Timer
        {
            public MonoBehaviour owner;
            public string method;
            public double at;
            public int frame;
        }

        /// <summary>Runs one frame of the given length in seconds, as Unity's player loop would.</summary>
        public static void Frame(float seconds = 1f / 60f)
        {
            frame++;
            Time.deltaTime = seconds * Time.timeScale;
            clock += Time.deltaTime;
            Input.BeginFrame();
            foreach (MonoBehaviour b in Live<MonoBehaviour>()) if (b.isActiveAndEnabled) StartOnce(b);
            // FixedUpdate runs exactly once per frame with the frame's deltaTime, whereas Unity
            // runs it zero or more times per frame on its fixed timestep.
            Each("FixedUpdate");
            foreach (Rigidbody2D body in Live<Rigidbody2D>()) body.Step(Time.deltaTime);
            foreach (AudioSource source in Live<AudioSource>()) if (source.isActiveAndEnabled) source.Advance(seconds);
            Each("Update");
            RunRoutines();
            Each("LateUpdate");
            foreach (Object o in destroyQueue.ToList()) DestroyNow(o);
            destroyQueue.Clear();
            Input.EndFrame();
        }

        /// <summary>Empties the scene, the keys and the axes, and sets timeScale to 1.</summary>
        public static void Reset()
        {
            foreach (GameObject o in objects.Where(o => o.transform.parent == null).ToList()) DestroyNow(o);
            objects.Clear();
            destroyQueue.Clear();
            routines.Clear();
            invokes.Clear();
            Input.Clear();
            Time.timeScale = 1;
            Time.deltaTime = 0;
            SceneManagement.SceneManager.active = new SceneManagement.Scene();
        }

        /// <summary>The components of type T on the objects that are active in the hierarchy.</summary>
        internal static IEnumerable<T> Live<T>() =>
            objects.ToList().Where(o => !o.destroyed && o.activeInHierarchy).SelectMany(o => o.components.OfType<T>().ToList());

        static void StartOnce(MonoBehaviour b)
        {
            if (b.started) return;
            b.started = true;
            Call(b, "Start");
        }

        static void Each(string message)
        {
            foreach (MonoBehaviour b in Live<MonoBehaviour>())
            {
                if (!b.isActiveAndEnabled || b.destroyed) continue;
                StartOnce(b);
                if (b.isActiveAndEnabled) Call(b, message);
            }
        }

        internal static MethodInfo FindMethod(Type type, string name, int parameters = 0)
        {
            if (methods.TryGetValue((type, name + parameters), out MethodInfo found)) return found;
            for (Type t = type; t != null && found == null; t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == parameters);
            return methods[(type, name + parameters)] = found;
        }

        static void Call(MonoBehaviour b, string message, params object[] args)
        {
            MethodInfo m = FindMethod(b.GetType(), message, args.Length);
            if (m == null) return;
            try { m.Invoke(b, args.Length == 0 ? null : args); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
        }

        internal static void Send(MonoBehaviour b, string message, object value)
        {
            if (value != null && FindMethod(b.GetType(), message, 1) != null) Call(b, message, value);
            else Call(b, message);
        }

        internal static void Activate(GameObject go)
        {
            foreach (Behaviour b in go.components.OfType<Behaviour>().ToList())
            {
                if (!go.activeInHierarchy) return;
                Wake(b);
            }
            foreach (Transform child in go.transform.children.ToList())
                if (child.gameObject.activeSelf && !child.gameObject.destroyed) Activate(child.gameObject);
        }

        internal static void Wake(Behaviour b)
        {
            if (!b.awoken)
            {
                b.awoken = true;
                if (b is MonoBehaviour m) Call(m, "Awake");
            }
            if (b.enabled && b.go.activeInHierarchy) Enable(b);
        }

        internal static void Enable(Behaviour b)
        {
            if (b.onEnableCalled) return;
            b.onEnableCalled = true;
            b.EngineEnable();
            if (b is MonoBehaviour m) Call(m, "OnEnable");
        }

        internal static void Disable(Behaviour b)
        {
            if (!b.onEnableCalled) return;
            b.onEnableCalled = false;
            b.EngineDisable();
            if (b is MonoBehaviour m) Call(m, "OnDisable");
        }

        internal static void Deactivate(GameObject go)
        {
            foreach (Behaviour b in go.components.OfType<Behaviour>().ToList())
            {
                Disable(b);
                foreach (Coroutine r in routines.Where(r => r.owner == b)) r.done = true;
            }
            foreach (Transform child in go.transform.children.ToList())
                if (child.gameObject.activeSelf) Deactivate(child.gameObject);
        }

        static void DestroyNow(Object o)
        {
            if (o.destroyed) return;
            // A destroyed component is only flagged and gets neither OnDisable nor OnDestroy,
            // unlike Unity, which calls both on a destroyed MonoBehaviour.
            if (!(o is GameObject go)) { o.destroyed = true; return; }
            if (go.activeInHierarchy) Deactivate(go);
            DestroyTree(go);
            go.transform.SetParentRaw(null);
        }

        static void DestroyTree(GameObject go)
        {
            foreach (Transform child in go.transform.children.ToList()) DestroyTree(child.gameObject);
            foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToList())
                if (b.awoken) Call(b, "OnDestroy");
            foreach (Component c in go.components) c.destroyed = true;
            go.destroyed = true;
            objects.Remove(go);
            routines.RemoveAll(r => r.owner.go == go);
            invokes.RemoveAll(t => t.owner.go == go);
        }

        internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (!owner.gameObject.activeInHierarchy)
            {
                // Unity reports this as an error, while this stub writes it with Debug.Log.
                Debug.Log("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var r = new Coroutine { owner = owner, routine = routine };
            Step(r);
            if (!r.done) routines.Add(r);
            return r;
        }

        static void Step(Coroutine r)
        {
            try
            {
                if (!r.routine.MoveNext()) { r.done = true; return; }
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                r.done = true;
                return;
            }
            object current = r.routine.Current;
            r.frame = frame + 1;
            // Only WaitForSeconds and a Coroutine are told apart here. Any other yielded value,
            // such as an AsyncOperation or WaitForEndOfFrame, just resumes on the next frame,
            // unlike Unity, which waits for the operation to finish or resumes at the end of the
            // same frame.
            r.resumeAt = current is WaitForSeconds w ? clock + w.seconds : clock;
            r.waitFor = current as Coroutine;
        }

        static void RunRoutines()
        {
            foreach (Coroutine r in routines.ToList())
                if (!r.done && frame >= r.frame && clock + 1e-6 >= r.resumeAt && (r.waitFor == null || r.waitFor.done))
                    Step(r);
            routines.RemoveAll(r => r.done);
            foreach (Timer t in invokes.ToList())
            {
                if (frame < t.frame || clock + 1e-6 < t.at || !invokes.Contains(t)) continue;
                invokes.Remove(t);
                Call(t.owner, t.method);
            }
        }

        internal static GameObject Copy(GameObject source)
        {
            var map = new Dictionary<Object, Object>();
            GameObject copy = CopyTree(source, map);
            foreach (Component c in map.Values.OfType<Component>().Where(c => !(c is Transform))) Remap(c, map);
            return copy;
        }

        static GameObject CopyTree(GameObject source, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(source.name, source.transform is RectTransform ? new[] { typeof(RectTransform) } : new Type[0]) { tag = source.tag };
            copy.SetActiveRaw(source.activeSelf);
            map[source] = copy;
            map[source.transform] = copy.transform;
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localRotation = source.transform.localRotation;
            copy.transform.localScale = source.transform.localScale;
            foreach (Component c in source.components.Skip(1))
            {
                var clone = (Component)c.CloneRaw();
                clone.AfterClone();
                copy.Attach(clone);
                map[c] = clone;
            }
            foreach (Transform child in source.transform.children)
                CopyTree(child.gameObject, map).transform.SetParentRaw(copy.transform);
            return copy;
        }

        /// <summary>
        /// Only fields holding an Object or an Object[] are pointed at the copies, whereas Unity's
        /// Instantiate also remaps references inside serialized List&lt;T&gt; fields.
        /// </summary>
        static void Remap(Component c, Dictionary<Object, Object> map)
        {
            for (Type t = c.GetType(); t != null && t != typeof(Object); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object value = f.GetValue(c);
                    if (value is Object o && map.TryGetValue(o, out Object mapped)) f.SetValue(c, mapped);
                    else if (value is Object[] array && array.Any(e => !(e is null) && map.ContainsKey(e)))
                    {
                        var copy = (Object[])array.Clone();
                        for (int i = 0; i < copy.Length; i++)
                            if (!(copy[i] is null) && map.TryGetValue(copy[i], out Object m)) copy[i] = m;
                        f.SetValue(c, copy);
                    }
                }
        }
    }
}
