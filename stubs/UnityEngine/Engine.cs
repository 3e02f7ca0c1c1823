/*
 * Stand-in for Unity's API, not Unity itself: time, input fed by the host, prefs, placeholder
 * resources, audio time, and the data-only components (animator, camera, canvas, renderers).
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1;
    }

    public enum KeyCode { A, B, C, D, E, Space, UpArrow, DownArrow, LeftArrow, RightArrow }

    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), before = new HashSet<KeyCode>(), thisFrame = new HashSet<KeyCode>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        /// <summary>The host holds or releases a key.</summary>
        public static void SetKey(KeyCode key, bool down)
        {
            if (down) held.Add(key);
            else held.Remove(key);
        }

        /// <summary>The host sets an axis ("Horizontal", "Mouse X", ...).</summary>
        public static void SetAxis(string axisName, float value) => axes[axisName] = value;

        internal static void BeginFrame()
        {
            thisFrame.Clear();
            thisFrame.UnionWith(held);
        }

        internal static void EndFrame()
        {
            before.Clear();
            before.UnionWith(thisFrame);
        }

        internal static void Clear()
        {
            held.Clear();
            before.Clear();
            thisFrame.Clear();
            axes.Clear();
        }

        public static bool GetKey(KeyCode key) => thisFrame.Contains(key);

        public static bool GetKeyDown(KeyCode key) => thisFrame.Contains(key) && !before.Contains(key);

        public static bool GetKeyUp(KeyCode key) => !thisFrame.Contains(key) && before.Contains(key);

        /// <summary>
        /// An axis that was never set reads 0 in this stub, whereas Unity throws for an axis not
        /// set up in its Input Manager.
        /// </summary>
        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float v) ? v : 0;

        /// <summary>
        /// Gives the same value as GetAxis here, while Unity returns GetAxisRaw without the
        /// smoothing that GetAxis applies.
        /// </summary>
        public static float GetAxisRaw(string axisName) => GetAxis(axisName);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);

        internal static void LogException(Exception e) => Console.Error.WriteLine(e);
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Kept in memory only, so values are lost when the process ends, unlike Unity, which saves
        /// them between runs.
        /// </summary>
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key) => ints.TryGetValue(key, out int v) ? v : 0;

        public static void SetInt(string key, int value) => ints[key] = value;

        public static void DeleteAll() => ints.Clear();
    }

    public static class Resources
    {
        /// <summary>The game's art is not in this source: a blank asset named after the path's last part.</summary>
        public static Object Load(string path, Type systemTypeInstance)
        {
            // Any path yields an asset here, whereas Unity returns null when no asset exists at
            // the path.
            var asset = (Object)Activator.CreateInstance(systemTypeInstance, true);
            asset.name = path.Substring(path.LastIndexOf('/') + 1);
            return asset;
        }

        public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));
    }

    public static class Handheld
    {
        /// <summary>
        /// Does nothing in this stub; Unity vibrates the device on handheld platforms.
        /// </summary>
        public static void Vibrate() { }
    }

    public static class Gizmos
    {
        public static Color color { get; set; }

        public static void DrawRay(Vector3 from, Vector3 direction) { }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute { }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public sealed class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class TooltipAttribute : Attribute
    {
        public TooltipAttribute(string tooltip) { }
    }

    public sealed class Sprite : Object
    {
        Sprite() { }
    }

    public class Material : Object
    {
        Material() { }
    }

    public sealed class AudioClip : Object
    {
        public float length { get; private set; }

        AudioClip() { }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream) =>
            new AudioClip { name = name, length = (float)lengthSamples / frequency };
    }

    public class AudioSource : Behaviour
    {
        List<float> shots = new List<float>();
        bool playing;
        float played;

        public AudioClip clip { get; set; }
        public bool playOnAwake { get; set; } = true;
        // As in Unity, the playback time reads 0 whenever the source is not playing.
        public float time { get => playing ? played : 0; set => played = value; }
        public bool isPlaying => playing || shots.Count > 0;

        public void Play()
        {
            time = 0;
            playing = clip != null && clip.length > 0;
        }

        public void Stop()
        {
            playing = false;
            time = 0;
        }

        public void PlayOneShot(AudioClip clip) => shots.Add(clip.length);

        internal void Advance(float seconds)
        {
            shots = shots.Select(s => s - seconds).Where(s => s > 0).ToList();
            if (!playing) return;
            played = Math.Min(played + seconds, clip.length);
            if (played >= clip.length) playing = false;
        }

        internal override void EngineEnable()
        {
            if (playOnAwake && clip != null) Play();
        }

        internal override void EngineDisable()
        {
            playing = false;
            shots.Clear();
        }

        internal override void AfterClone()
        {
            base.AfterClone();
            shots = new List<float>();
        }
    }

    public struct AnimatorStateInfo
    {
        internal string state;

        public bool IsName(string name) => state == name;
    }

    public class Animator : Behaviour
    {
        Dictionary<string, float> parameters = new Dictionary<string, float>();
        string state;

        public void SetBool(string name, bool value) => parameters[name] = value ? 1 : 0;
        public bool GetBool(string name) => GetFloat(name) != 0;
        public void SetFloat(string name, float value) => parameters[name] = value;
        public float GetFloat(string name) => parameters.TryGetValue(name, out float v) ? v : 0;
        /// <summary>
        /// The state changes only through Play in this stub; unlike Unity, no controller,
        /// transitions or parameter-driven changes run.
        /// </summary>
        public void Play(string stateName) => state = stateName;
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo { state = state };

        internal override void AfterClone()
        {
            base.AfterClone();
            parameters = new Dictionary<string, float>(parameters);
        }
    }

    public class Camera : Behaviour
    {
        public static Camera main =>
            PlayerLoop.Live<Camera>().FirstOrDefault(c => c.enabled && c.CompareTag("MainCamera"));
    }

    public enum RenderMode { ScreenSpaceOverlay, ScreenSpaceCamera, WorldSpace }

    public class Canvas : Behaviour
    {
        public RenderMode renderMode { get; set; }
    }

    public class TextMesh : Component
    {
        public string text { get; set; } = "";
    }

    public class MeshRenderer : Component
    {
        public Material material { get; set; }
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite { get; set; }
    }

    public class AsyncOperation
    {
        internal string scene;
        bool allow = true;

        public bool allowSceneActivation
        {
            get => allow;
            set
            {
                allow = value;
                if (value) SceneManagement.SceneManager.active = new SceneManagement.Scene { name = scene, buildIndex = -1 };
            }
        }
    }
}
