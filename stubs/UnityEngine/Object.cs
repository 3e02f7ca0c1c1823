/*
 * Stand-in for Unity's API, not Unity itself: objects, components, the hierarchy and the
 * behaviours' activation (Awake, OnEnable, Start) in Unity's order. Written from the callers in src/.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        string _name = "";
        internal bool destroyed;

        public virtual string name { get => _name; set => _name = value; }

        public static void Destroy(Object obj)
        {
            if (!(obj is null)) PlayerLoop.destroyQueue.Add(obj);
        }

        /// <summary>
        /// Only the position-and-rotation overload exists here. For a component original it returns
        /// the first component on the copy with the exact same type. When two components share a
        /// type, that can be a different one from the copy of the original, unlike Unity.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
            GameObject copy = PlayerLoop.Copy(source);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            if (copy.activeSelf) PlayerLoop.Activate(copy);
            return original is GameObject ? copy as T : copy.components.FirstOrDefault(c => c.GetType() == original.GetType()) as T;
        }

        internal Object CloneRaw() => (Object)MemberwiseClone();

        internal virtual void AfterClone() { }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);

        public override bool Equals(object other) => other is Object o ? this == o : other is null && this == null;

        public override int GetHashCode() => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);

        public override string ToString() => name;
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool _activeSelf = true;

        /// <summary>
        /// Any string is accepted as a tag here, while Unity throws when a tag not defined in its
        /// Tag Manager is set.
        /// </summary>
        public string tag { get; set; } = "Untagged";

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            Attach(components.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform());
            PlayerLoop.objects.Add(this);
            foreach (Type t in components.Where(t => t != typeof(RectTransform) && t != typeof(Transform)))
                AddComponent(t);
        }

        internal void Attach(Component c)
        {
            c.go = this;
            components.Add(c);
        }

        public Transform transform => (Transform)components[0];

        public GameObject gameObject => this;

        public bool activeSelf => _activeSelf;

        public bool activeInHierarchy => _activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public bool active { get => activeSelf; set => SetActive(value); }

        public void SetActive(bool value)
        {
            if (value == _activeSelf || destroyed) return;
            bool was = activeInHierarchy;
            _activeSelf = value;
            internalSetActive(was);
        }

        internal void internalSetActive(bool was)
        {
            bool now = activeInHierarchy;
            if (!was && now) PlayerLoop.Activate(this);
            else if (was && !now) PlayerLoop.Deactivate(this);
        }

        internal void SetActiveRaw(bool value) => _activeSelf = value;

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            if (type == typeof(RectTransform) || type.Namespace == "UnityEngine.UI") EnsureRectTransform();
            if (type == typeof(RectTransform)) return transform;
            var c = (Component)Activator.CreateInstance(type, true);
            Attach(c);
            if (activeInHierarchy && c is Behaviour b) PlayerLoop.Wake(b);
            return c;
        }

        void EnsureRectTransform()
        {
            Transform old = transform;
            if (old is RectTransform) return;
            var rect = new RectTransform { go = this };
            rect.TakeOver(old);
            components[0] = rect;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (c is T t) return t;
            return default;
        }

        public T[] GetComponentsInChildren<T>()
        {
            var found = new List<T>();
            Collect(this, found);
            return found.ToArray();
        }

        static void Collect<T>(GameObject go, List<T> found)
        {
            if (!go.activeInHierarchy) return;
            found.AddRange(go.components.OfType<T>());
            foreach (Transform child in go.transform.children.ToList()) Collect(child.gameObject, found);
        }

        /// <summary>
        /// Plain string comparison here; Unity logs an error when the tag compared against is not
        /// defined.
        /// </summary>
        public bool CompareTag(string tag) => this.tag == tag;

        /// <summary>
        /// Matches the whole name only, so a path such as "Parent/Child" never matches, while
        /// Unity's Find walks the hierarchy when the name contains a slash.
        /// </summary>
        public static GameObject Find(string name) =>
            PlayerLoop.objects.FirstOrDefault(o => !o.destroyed && o.name == name && o.activeInHierarchy);

        public static GameObject[] FindGameObjectsWithTag(string tag) =>
            PlayerLoop.objects.Where(o => !o.destroyed && o.tag == tag && o.activeInHierarchy).ToArray();

        public void SendMessage(string methodName, object value)
        {
            if (!activeInHierarchy) return;
            foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
                PlayerLoop.Send(b, methodName, value);
        }
    }

    public class Component : Object
    {
        internal GameObject go;

        public GameObject gameObject => go;

        public Transform transform => go.transform;

        public override string name { get => go.name; set => go.name = value; }

        public string tag { get => go.tag; set => go.tag = value; }

        public T GetComponent<T>() => go.GetComponent<T>();

        public T[] GetComponentsInChildren<T>() => go.GetComponentsInChildren<T>();

        public bool CompareTag(string tag) => go.CompareTag(tag);

        public void SendMessage(string methodName, object value) => go.SendMessage(methodName, value);
    }

    public class Behaviour : Component
    {
        bool _enabled = true;
        internal bool awoken, onEnableCalled, started;

        public bool enabled
        {
            get => _enabled;
            set
            {
                if (value == _enabled) return;
                _enabled = value;
                if (go == null || !go.activeInHierarchy || !awoken) return;
                if (value) PlayerLoop.Enable(this);
                else PlayerLoop.Disable(this);
            }
        }

        public bool isActiveAndEnabled => _enabled && go != null && go.activeInHierarchy;

        internal virtual void EngineEnable() { }

        internal virtual void EngineDisable() { }

        internal override void AfterClone()
        {
            awoken = onEnableCalled = started = false;
        }
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(System.Collections.IEnumerator routine) => PlayerLoop.StartRoutine(this, routine);

        public Coroutine StartCoroutine(string methodName) =>
            StartCoroutine((System.Collections.IEnumerator)PlayerLoop.FindMethod(GetType(), methodName).Invoke(this, null));

        public void StopAllCoroutines()
        {
            foreach (Coroutine r in PlayerLoop.routines.Where(r => r.owner == this)) r.done = true;
        }

        public void Invoke(string methodName, float time) =>
            PlayerLoop.invokes.Add(new PlayerLoop.Timer { owner = this, method = methodName, at = PlayerLoop.clock + time, frame = PlayerLoop.frame + 1 });

        public static void print(object message) => Debug.Log(message);
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal System.Collections.IEnumerator routine;
        internal bool done;
        internal double resumeAt;
        internal int frame;
        internal Coroutine waitFor;
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class Transform : Component
    {
        internal Transform _parent;
        internal readonly List<Transform> children = new List<Transform>();
        Vector3 _localPosition;
        Quaternion _localRotation = Quaternion.identity;
        Vector3 _localScale = Vector3.one;

        public Transform parent => _parent;

        internal void TakeOver(Transform old)
        {
            _parent = old._parent;
            _localPosition = old._localPosition;
            _localRotation = old._localRotation;
            _localScale = old._localScale;
            children.AddRange(old.children);
            foreach (Transform c in children) c._parent = this;
            if (_parent != null) _parent.children[_parent.children.IndexOf(old)] = this;
        }

        public void SetParent(Transform parent) => SetParent(parent, true);

        public void SetParent(Transform parent, bool worldPositionStays)
        {
            bool was = go.activeInHierarchy;
            Vector3 p = position, s = lossyScale;
            Quaternion r = rotation;
            SetParentRaw(parent);
            if (worldPositionStays)
            {
                position = p;
                rotation = r;
                Vector3 ps = parent == null ? Vector3.one : parent.lossyScale;
                _localScale = new Vector3(Div(s.x, ps.x), Div(s.y, ps.y), Div(s.z, ps.z));
            }
            go.internalSetActive(was);
        }

        internal void SetParentRaw(Transform parent)
        {
            _parent?.children.Remove(this);
            _parent = parent;
            parent?.children.Add(this);
        }

        static float Div(float a, float b) => b == 0 ? 0 : a / b;

        public int childCount => children.Count;

        public Transform GetChild(int index) => children[index];

        public int GetSiblingIndex() => _parent == null ? 0 : _parent.children.IndexOf(this);

        public void SetSiblingIndex(int index)
        {
            if (_parent == null) return;
            _parent.children.Remove(this);
            _parent.children.Insert(Math.Max(0, Math.Min(index, _parent.children.Count)), this);
        }

        public Vector3 localPosition { get => _localPosition; set => _localPosition = value; }

        public Quaternion localRotation { get => _localRotation; set => _localRotation = value; }

        public Vector3 localScale { get => _localScale; set => _localScale = value; }

        public Vector3 lossyScale => _parent == null ? _localScale : Vector3.Scale(_parent.lossyScale, _localScale);

        public Vector3 position
        {
            get => _parent == null ? _localPosition : _parent.position + _parent.rotation * Vector3.Scale(_parent.lossyScale, _localPosition);
            set
            {
                if (_parent == null) { _localPosition = value; return; }
                Vector3 d = Quaternion.Inverse(_parent.rotation) * (value - _parent.position), s = _parent.lossyScale;
                _localPosition = new Vector3(Div(d.x, s.x), Div(d.y, s.y), Div(d.z, s.z));
            }
        }

        public Quaternion rotation
        {
            get => _parent == null ? _localRotation : _parent.rotation * _localRotation;
            set => _localRotation = _parent == null ? value : Quaternion.Inverse(_parent.rotation) * value;
        }

        public Vector3 eulerAngles => rotation.eulerAngles;

        public Vector3 forward => rotation * Vector3.forward;

        public void Rotate(float xAngle, float yAngle, float zAngle) => _localRotation = _localRotation * Quaternion.Euler(xAngle, yAngle, zAngle);

        public void Rotate(Vector3 axis, float angle) => _localRotation = _localRotation * Quaternion.AngleAxis(angle, axis);

        public void Translate(float x, float y, float z) => position = position + rotation * new Vector3(x, y, z);
    }

    public class RectTransform : Transform { }
}
