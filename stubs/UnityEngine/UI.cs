/*
 * Stand-in for Unity's UI, events, scenes and navigation API, not Unity itself: data-only UI
 * components, UnityEvents, pointer handler interfaces that the host calls, and scenes that only
 * change the active scene.
 */
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent
    {
        readonly List<UnityAction> calls = new List<UnityAction>();

        public void AddListener(UnityAction call) => calls.Add(call);

        public void Invoke()
        {
            foreach (UnityAction call in calls.ToArray()) call();
        }
    }

    public class UnityEvent<T0>
    {
        readonly List<UnityAction<T0>> calls = new List<UnityAction<T0>>();

        public void AddListener(UnityAction<T0> call) => calls.Add(call);

        public void Invoke(T0 arg0)
        {
            foreach (UnityAction<T0> call in calls.ToArray()) call(arg0);
        }
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;

    public class Graphic : Behaviour
    {
        public Color color { get; set; } = Color.white;
    }

    public class Text : Graphic
    {
        public string text { get; set; } = "";
    }

    public class Image : Graphic
    {
        public Sprite sprite { get; set; }
        public float fillAmount { get; set; } = 1;

        /// <summary>
        /// The body is empty, so nothing is resized, unlike Unity, which sizes the RectTransform to
        /// the sprite's pixel size.
        /// </summary>
        public void SetNativeSize() { }
    }

    public class Selectable : Behaviour
    {
        public bool interactable { get; set; } = true;
        public Image image => GetComponent<Image>();
    }

    public class Button : Selectable
    {
        public UnityEvent onClick { get; private set; } = new UnityEvent();

        internal override void AfterClone()
        {
            base.AfterClone();
            onClick = new UnityEvent();
        }
    }

    public class Scrollbar : Selectable
    {
        float _value;

        public UnityEvent<float> onValueChanged { get; private set; } = new UnityEvent<float>();

        public float value
        {
            get => _value;
            set
            {
                float v = Mathf.Clamp(value, 0, 1);
                if (v == _value) return;
                _value = v;
                onValueChanged.Invoke(v);
            }
        }

        internal override void AfterClone()
        {
            base.AfterClone();
            onValueChanged = new UnityEvent<float>();
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : Behaviour { }

    public class PointerEventData
    {
        public PointerEventData(EventSystem eventSystem) { }
    }

    public interface IPointerClickHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
    }

    /// <summary>No scene files exist: loading a scene only makes it the active one.</summary>
    public static class SceneManager
    {
        internal static Scene active;

        public static Scene GetActiveScene() => active;

        public static void LoadScene(int sceneBuildIndex) => active = new Scene { buildIndex = sceneBuildIndex, name = "" };

        /// <summary>
        /// The active scene is left unchanged and only the name is recorded on the operation,
        /// whereas Unity loads the scene and activates it when the operation completes.
        /// </summary>
        public static AsyncOperation LoadSceneAsync(string sceneName) => new AsyncOperation { scene = sceneName };
    }
}

namespace UnityEngine.AI
{
    public class NavMeshAgent : Behaviour
    {
        /// <summary>
        /// Setting destination never moves the agent here, whereas Unity's agent paths towards it.
        /// </summary>
        public Vector3 destination { get; set; }

        public bool Warp(Vector3 newPosition)
        {
            transform.position = newPosition;
            return true;
        }
    }
}
