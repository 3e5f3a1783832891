// Stand-in settings of the Unity engine stand-in (what a built player would take from its package and
// device): folders behind Application's paths and Resources, the URL prefix map through which WWW reaches
// a local folder or a loopback server instead of a real host, the platform, and the device's answers.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static partial class EngineSettings
    {
        /// <summary>Folders searched by Resources.Load, in order.</summary>
        public static List<string> ResourcesRoots = new List<string>();
        public static string StreamingAssetsPath = "";
        public static string PersistentDataPath = "";
        public static string DataPath = "";
        public static string TemporaryCachePath = "";

        /// <summary>URL prefix → local folder or loopback URL. WWW rewrites a URL that starts with a prefix
        /// (the longest wins) and refuses any other http(s) host than 127.0.0.1/localhost.</summary>
        public static Dictionary<string, string> UrlMap = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public static RuntimePlatform Platform = RuntimePlatform.Android;
        public static bool IsEditor;
        public static string BundleIdentifier = "com.example.game";
        public static int ScreenWidth = 1280, ScreenHeight = 720;

        /// <summary>Echo Debug output to the console.</summary>
        public static bool LogToConsole = true;

        /// <summary>The device's answers to AndroidJavaClass/AndroidJavaObject look-ups, keyed
        /// "&lt;object path&gt;.&lt;member&gt;" or "&lt;object path&gt;.&lt;method&gt;(&lt;first argument&gt;)"
        /// (see AndroidJava.cs).</summary>
        public static Dictionary<string, object> Device = new Dictionary<string, object>();
    }
}
