// Stand-in for the Unity engine's services that the scripts call: Time, PlayerPrefs (in memory),
// Application, Input (keys, axes, buttons, acceleration and touches that the host sets), Debug (kept
// for the host to print), Social, Resources (the copied Resources/ folder), audio, camera, text mesh,
// material, quality, terrain and the inspector attributes. Plain holders: nothing is drawn or heard.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime { get; internal set; } = Host.step;
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        /// <summary>
        /// Only int values exist here, and they are lost when the process ends; Unity's PlayerPrefs
        /// also hold floats and strings and keep them on disk between runs.
        /// </summary>
        public static int GetInt(string key) => ints.TryGetValue(key, out int v) ? v : 0;
        public static void SetInt(string key, int value) => ints[key] = value;
        public static void DeleteAll() => ints.Clear();

        /// <summary>For the host: every saved value.</summary>
        public static Dictionary<string, int> Snapshot() => new Dictionary<string, int>(ints);
    }

    public static class Application
    {
        public static int loadedLevel => Host.sceneIndex;
        public static string loadedLevelName => Host.sceneName;
        /// <summary>For the host: Quit was called.</summary>
        public static bool quitRequested { get; internal set; }
        public static void LoadLevel(int index) => Host.RequestLoad(index);
        public static void LoadLevel(string name) => Host.RequestLoad(name);

        public static void Quit()
        {
            quitRequested = true;
            Debug.Log("Application.Quit");
        }
    }

    public enum KeyCode { None, A, D, L, S, W, Space, LeftShift, Alpha2 }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public TouchPhase phase;
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        static readonly HashSet<int> mouseButtons = new HashSet<int>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static readonly HashSet<string> buttonsDown = new HashSet<string>();

        public static Vector3 acceleration;
        public static bool touchSupported;
        public static Touch[] touches = new Touch[0];
        public static int touchCount => touches.Length;

        public static bool GetKey(KeyCode key) => keys.Contains(key);
        public static bool GetMouseButton(int button) => mouseButtons.Contains(button);
        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float v) ? v : 0;
        public static bool GetButtonDown(string buttonName) => buttonsDown.Contains(buttonName);

        // The host's side: what the player holds, tilts and presses.
        public static void SetKey(KeyCode key, bool down) { if (down) keys.Add(key); else keys.Remove(key); }
        public static void SetMouseButton(int button, bool down) { if (down) mouseButtons.Add(button); else mouseButtons.Remove(button); }
        public static void SetAxis(string axisName, float value) => axes[axisName] = value;
        /// <summary>The button reads as pressed down until the end of the next frame.</summary>
        public static void PressButton(string buttonName) => buttonsDown.Add(buttonName);

        internal static void EndFrame() => buttonsDown.Clear();

        internal static void Clear()
        {
            keys.Clear();
            mouseButtons.Clear();
            axes.Clear();
            buttonsDown.Clear();
            acceleration = Vector3.zero;
            touchSupported = false;
            touches = new Touch[0];
        }
    }

    public static class Debug
    {
        /// <summary>Every message logged, in order, for the host to print.</summary>
        public static readonly List<string> logged = new List<string>();

        public static void Log(object message) => logged.Add(message?.ToString() ?? "Null");
    }

    public static class Social
    {
        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            Debug.Log("Social.ReportScore " + score + " to " + board);
            // The callback always gets true, at once; in Unity the active social platform decides
            // the result and may answer later.
            callback(true);
        }
    }

    public class TextAsset : Object
    {
        public TextAsset(string text) { this.text = text; }
        public string text { get; }
    }

    public static class Resources
    {
        /// <summary>Reads Resources/path.* beside the program; only text assets are served.</summary>
        public static T Load<T>(string path) where T : Object
        {
            string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path) ?? "");
            string file = Directory.Exists(folder)
                ? Directory.GetFiles(folder, Path.GetFileName(path) + ".*").FirstOrDefault()
                : null;
            // Any type other than TextAsset gives null here, and a path matches the first file of
            // that name with any extension; Unity loads every asset type from its built Resources.
            return typeof(T) == typeof(TextAsset) && file != null ? new TextAsset(File.ReadAllText(file)) as T : null;
        }
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        public float pitch = 1;
        public bool isPlaying { get; private set; }
        /// <summary>
        /// isPlaying stays true until Stop, and PlayDelayed sets it at once; in Unity it turns
        /// false when a non-looping clip ends and stays false during the delay.
        /// </summary>
        public void Play() => isPlaying = true;
        public void PlayDelayed(float delay) => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class AudioListener : Behaviour
    {
        public static float volume = 1;
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60;

        /// <summary>The first active, enabled camera tagged "MainCamera".</summary>
        public static Camera main => Host.Active<Camera>().FirstOrDefault(c => c.enabled && c.tag == "MainCamera");
    }

    public class TextMesh : Component
    {
        public string text = "";
        public Color color = Color.white;
    }

    public class Texture : Object { }

    public class Material : Object
    {
        public Color color = Color.white;
    }

    public class Renderer : Component
    {
        public Material material;
    }

    public class MeshRenderer : Renderer { }

    public static class QualitySettings
    {
        static int level;
        public static void SetQualityLevel(int index) => level = index;
        public static int GetQualityLevel() => level;
    }

    public class Terrain : Behaviour
    {
        public float detailObjectDistance = 80;
    }

    public struct LayerMask
    {
        static readonly string[] builtIn = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };

        /// <summary>-1 for a layer that the project does not define.</summary>
        public static int NameToLayer(string layerName) => Array.IndexOf(builtIn, layerName);
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute { }

    [AttributeUsage(AttributeTargets.Class)]
    public class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
    }
}
