// Stand-in for Unity's static services (the engine isn't available here): Time and Input driven by Host,
// Application (data path, OpenURL/Quit recorded), Debug (into Host.Log and stderr), Resources (registered
// views), Screen and QualitySettings.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static partial class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float unscaledDeltaTime { get; internal set; }
        public static float realtimeSinceStartup { get; internal set; }
        public static int frameCount { get; internal set; }
        public static float fixedDeltaTime { get; set; } = 0.02f;
        static float scale = 1f;
        public static float timeScale { get => scale; set => scale = Math.Max(0f, value); }
    }

    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        UpArrow = 273, DownArrow, RightArrow, LeftArrow, Mouse0 = 323, Mouse1
    }

    public static partial class Input
    {
        internal static readonly HashSet<KeyCode> queued = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
        internal static void NextFrame() // a key pressed by the host is down for one frame, up the frame after
        {
            up.Clear(); up.UnionWith(down);
            down.Clear(); down.UnionWith(queued);
            queued.Clear();
        }
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
        public static bool GetKeyUp(KeyCode key) => up.Contains(key);
        /// <summary>
        /// This reads the same set as GetKeyDown, so a key counts as held only on the frame it is
        /// pressed; Unity's GetKey stays true every frame while the key is held.
        /// </summary>
        public static bool GetKey(KeyCode key) => down.Contains(key);
        public static bool anyKeyDown => down.Count > 0;
    }

    public static partial class Application
    {
        public static string persistentDataPath { get { Directory.CreateDirectory(Host.PersistentDataPath); return Host.PersistentDataPath; } }
        public static void OpenURL(string url) { Host.OpenedUrls.Add(url); Console.WriteLine("[OpenURL] " + url); }
        public static void Quit() => Host.QuitRequested = true;
        public static void LoadLevel(string name) => SceneManager.LoadScene(name);
        public static AsyncOperation LoadLevelAsync(string name) => SceneManager.LoadSceneAsync(name);
        public static string loadedLevelName => Host.ActiveScene;
        public static int targetFrameRate { get; set; } = -1;
        public static bool isPlaying => true;
    }

    public static partial class Debug
    {
        static void Write(string kind, object message)
        {
            var line = kind + (message?.ToString() ?? "Null");
            Host.Log.Add(line);
            Console.Error.WriteLine(line);
        }
        public static void Log(object message) => Write("LOG: ", message);
        public static void Log(object message, Object context) => Log(message);
        public static void LogWarning(object message) => Write("WARN: ", message);
        public static void LogWarning(object message, Object context) => LogWarning(message);
        public static void LogError(object message) => Write("ERROR: ", message);
        public static void LogError(object message, Object context) => LogError(message);
        public static void LogException(Exception exception) => Host.LogException(exception);
        /// <summary>
        /// This and DrawLine have empty bodies and draw nothing; Unity draws these lines in the
        /// Scene view.
        /// </summary>
        public static void DrawRay(Vector3 start, Vector3 dir, Color color = default, float duration = 0f, bool depthTest = true) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color = default, float duration = 0f, bool depthTest = true) { }
    }

    public static partial class Resources
    {
        /// <summary>Builds the view registered under path (Host.RegisterResource) as a fresh asset; null if none.</summary>
        public static Object Load(string path) => Host.LoadResource(path);
        public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;
        public static Object Load(string path, Type systemTypeInstance)
        {
            var o = Load(path);
            if (o == null || systemTypeInstance.IsInstanceOfType(o)) return o;
            return o is GameObject g && typeof(Component).IsAssignableFrom(systemTypeInstance) ? g.GetComponent(systemTypeInstance) : null;
        }
        /// <summary>
        /// Nothing is unloaded and the operation is done at once; in Unity the unload runs
        /// asynchronously.
        /// </summary>
        public static AsyncOperation UnloadUnusedAssets() => new AsyncOperation { isDone = true, progress = 1f };
    }

    public static partial class Screen
    {
        /// <summary>
        /// Width and height start at 1280 by 720 and change only through the internal setter; Unity
        /// reports the actual window size.
        /// </summary>
        public static int width { get; internal set; } = 1280;
        public static int height { get; internal set; } = 720;
    }

    public static partial class QualitySettings
    {
        public static int vSyncCount { get; set; } = 1;
    }
}
