// Stand-in for the Unity engine's Application, Screen, SystemInfo and Handheld: paths and platform come
// from EngineSettings; the log callbacks receive Debug output; Quit stops the player's frame loop.
using System;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8,
        Android = 11, LinuxPlayer = 13, LinuxEditor = 16, WebGLPlayer = 17,
    }

    public enum NetworkReachability { NotReachable = 0, ReachableViaCarrierDataNetwork = 1, ReachableViaLocalAreaNetwork = 2 }

    public static partial class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        public static event LogCallback logMessageReceived;
        public static event LogCallback logMessageReceivedThreaded;

        internal static void RaiseLog(string condition, string stackTrace, LogType type)
        {
            logMessageReceived?.Invoke(condition, stackTrace, type);
            logMessageReceivedThreaded?.Invoke(condition, stackTrace, type);
        }

        /// <summary>Drops every log callback (a new run in the same process).</summary>
        internal static void ClearLogCallbacks() { logMessageReceived = null; logMessageReceivedThreaded = null; }

        public static RuntimePlatform platform => EngineSettings.Platform;
        public static bool isEditor => EngineSettings.IsEditor;
        public static string persistentDataPath => EngineSettings.PersistentDataPath;
        public static string streamingAssetsPath => EngineSettings.StreamingAssetsPath;
        public static string dataPath => EngineSettings.DataPath;
        public static string bundleIdentifier => EngineSettings.BundleIdentifier;
        /// <summary>
        /// The value starts at 30 and is only stored: nothing reads it. Unity's default is -1.
        /// </summary>
        public static int targetFrameRate { get; set; } = 30;
        public static bool runInBackground { get; set; }

        /// <summary>
        /// The URL is only written to the log here; Unity opens it in the device's browser or the
        /// app that handles it.
        /// </summary>
        public static void OpenURL(string url) => Debug.Log("Application.OpenURL: " + url);
        public static void Quit()
        {
            Debug.Log("Application.Quit");
            EngineLoop.QuitRequested = true;
        }
    }

    public sealed partial class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public static partial class Screen
    {
        static int? _w, _h;
        public static int width => _w ?? EngineSettings.ScreenWidth;
        public static int height => _h ?? EngineSettings.ScreenHeight;
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
        public static bool fullScreen { get; set; } = true;
        public static void SetResolution(int width, int height, bool fullscreen) { _w = width; _h = height; fullScreen = fullscreen; }
    }

    public static partial class SystemInfo
    {
        /// <summary>
        /// The identifier is a fixed string here; Unity reports one that differs from device to
        /// device.
        /// </summary>
        public static string deviceUniqueIdentifier => "device-0000";
        public static string operatingSystem => Environment.OSVersion.ToString();
        /// <summary>
        /// The size is a fixed 4096 here; Unity reports the device's actual memory in megabytes.
        /// </summary>
        public static int systemMemorySize => 4096;
    }

    public enum FullScreenMovieControlMode { Full = 0, Minimal = 1, CancelOnInput = 2, Hidden = 3 }

    public static partial class Handheld
    {
        /// <summary>Nothing plays: the call is logged and returns at once.</summary>
        public static bool PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode)
        {
            Debug.Log("Handheld.PlayFullScreenMovie: " + path);
            return true;
        }
    }
}
