/*
 * Stand-in for the engine's runtime services: time, input, screen, saved preferences, quality
 * levels, the application and the log. Values the host sets stand for the device; what the
 * scripts ask of the application is recorded.
 */
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float time, deltaTime, unscaledDeltaTime, timeSinceLevelLoad, timeScale = 1, fixedDeltaTime = 0.02f;
        internal static float realtimeSinceStartup;

        internal static void Reset() { time = deltaTime = unscaledDeltaTime = timeSinceLevelLoad = realtimeSinceStartup = 0; timeScale = 1; fixedDeltaTime = 0.02f; }

        internal static void Advance(float seconds)
        {
            unscaledDeltaTime = seconds;
            realtimeSinceStartup += seconds;
            deltaTime = seconds * timeScale;
            time += deltaTime;
            timeSinceLevelLoad += deltaTime;
        }
    }

    public enum KeyCode { None, Escape, Menu }
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position, deltaPosition;
        public float deltaTime;
    }

    public static class Input
    {
        public static Vector3 acceleration, mousePosition;
        public static Touch[] touches = new Touch[0];
        public static int touchCount => touches.Length;
        /// <summary>Axis name to value, read by GetAxis.</summary>
        public static Dictionary<string, float> axes = new Dictionary<string, float>();
        /// <summary>This frame's presses; they clear at the end of the frame.</summary>
        public static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        public static HashSet<int> mouseButtonsDown = new HashSet<int>();

        /// <summary>
        /// An axis name missing from the dictionary reads 0 in this stub, while Unity throws an
        /// ArgumentException for an axis that is not set up.
        /// </summary>
        public static float GetAxis(string name) => axes.TryGetValue(name, out var v) ? v : 0;
        public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
        public static bool GetMouseButtonDown(int button) => mouseButtonsDown.Contains(button);

        internal static void EndFrame() { keysDown.Clear(); mouseButtonsDown.Clear(); }
        internal static void Reset()
        {
            acceleration = mousePosition = Vector3.zero;
            touches = new Touch[0];
            axes.Clear();
            EndFrame();
        }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1, SystemSetting = -2;
    }

    public static class Screen
    {
        public static int width = 800, height = 480, sleepTimeout = SleepTimeout.SystemSetting;
        internal static void Reset() { width = 800; height = 480; sleepTimeout = SleepTimeout.SystemSetting; }
    }

    public static class SystemInfo
    {
        public static int systemMemorySize = 1024;
    }

    /// <summary>Saved preferences, kept in memory; a missing key reads 0.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public static int GetInt(string key) => values.TryGetValue(key, out var v) ? Convert.ToInt32(v) : 0;
        public static void SetInt(string key, int value) => values[key] = value;
        public static float GetFloat(string key) => values.TryGetValue(key, out var v) ? Convert.ToSingle(v) : 0;
        internal static void Reset() => values.Clear();
    }

    public static class QualitySettings
    {
        public static string[] names => new[] { "Fastest", "Fast", "Simple", "Good", "Beautiful", "Fantastic" };
        static int level = 5;
        public static int GetQualityLevel() => level;
        public static void SetQualityLevel(int index) => SetQualityLevel(index, true);
        /// <summary>
        /// The applyExpensiveChanges argument is ignored here; Unity uses it to decide whether
        /// costly changes such as anti-aliasing are applied.
        /// </summary>
        public static void SetQualityLevel(int index, bool applyExpensiveChanges) => level = Math.Clamp(index, 0, names.Length - 1);
        internal static void Reset() => level = 5;
    }

    public static class Application
    {
        public static bool isEditor;
        /// <summary>The level asked for last; there are no scenes to load.</summary>
        public static int loadedLevel { get; private set; }
        public static string loadedLevelName { get; private set; }
        public static bool quitRequested { get; private set; }
        public static string openedURL { get; private set; }

        public static void LoadLevel(int index) { loadedLevel = index; loadedLevelName = null; }
        public static void LoadLevel(string name) { loadedLevelName = name; }
        /// <summary>
        /// Quit and OpenURL only record the request in this stub, while Unity closes the player and
        /// opens the address.
        /// </summary>
        public static void Quit() => quitRequested = true;
        public static void OpenURL(string url) => openedURL = url;
        internal static void Reset() { loadedLevel = 0; loadedLevelName = null; quitRequested = false; openedURL = null; }
    }

    public static class Debug
    {
        /// <summary>
        /// Writes to the console instead of Unity's log, with no stack trace or context object.
        /// </summary>
        public static void Log(object message) => Console.WriteLine(message);
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex) => Application.LoadLevel(sceneBuildIndex);
    }
}
