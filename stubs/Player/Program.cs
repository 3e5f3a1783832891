// The engine stand-in's player: does Unity's part for the program and no more. It points the engine's paths
// at the data folders (settings in player.json), writes script.ab (the built game assembly in the plain
// bundle format) where the plugins layer loads it, lays out the scene objects the code finds by name
// (UI/MainCanvas, UI/EventSystem, UI/UICamera, Main Camera, the Driver object) and runs frames until the
// game's Main component is added, the start fails, Application.Quit is called or the time limit passes;
// after Main is added the game runs on for the time limit (of game time), or until a quit or an exception.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using UnityEngine;

public class PlayerSettings
{
    public List<string> Resources = new List<string>();
    public string StreamingAssets = "";
    public string PersistentData = "";
    public Dictionary<string, string> UrlMap = new Dictionary<string, string>();
    public RuntimePlatform Platform = RuntimePlatform.Android;
    public bool IsEditor;
    public string BundleIdentifier = "com.example.game";
    public string StrExt = "";
    public float MaxSeconds = 120;
    public Dictionary<string, object> Device = new Dictionary<string, object>();
    /// <summary>The game assembly written into script.ab; empty: GameCommon.dll beside the player.</summary>
    public string ScriptAssembly = "";

    /// <summary>Reads player.json; relative folders are taken from root.</summary>
    public static PlayerSettings Load(string file, string root)
    {
        var doc = JsonDocument.Parse(File.ReadAllText(file)).RootElement;
        var s = new PlayerSettings();
        string Abs(string p) => string.IsNullOrEmpty(p) || p.Contains("://") ? p : Path.GetFullPath(Path.Combine(root, p));
        foreach (var r in doc.GetProperty("resources").EnumerateArray()) s.Resources.Add(Abs(r.GetString()));
        s.StreamingAssets = Abs(doc.GetProperty("streamingAssets").GetString());
        s.PersistentData = Abs(doc.GetProperty("persistentData").GetString());
        foreach (var m in doc.GetProperty("urlMap").EnumerateObject()) s.UrlMap[m.Name] = Abs(m.Value.GetString());
        s.Platform = Enum.Parse<RuntimePlatform>(doc.GetProperty("platform").GetString());
        s.IsEditor = doc.GetProperty("isEditor").GetBoolean();
        s.BundleIdentifier = doc.GetProperty("bundleIdentifier").GetString();
        s.StrExt = doc.GetProperty("strExt").GetString();
        s.MaxSeconds = doc.GetProperty("maxSeconds").GetSingle();
        foreach (var d in doc.GetProperty("device").EnumerateObject())
            s.Device[d.Name] = d.Value.ValueKind == JsonValueKind.Number ? d.Value.GetInt64() : d.Value.GetString();
        return s;
    }
}

public static class Player
{
    public enum Outcome { MainAdded, Failed, Quit, TimedOut }

    public static int Main(string[] args)
    {
        string root = FindRoot();
        if (root == null)
        {
            Console.Error.WriteLine("Run from inside the repository (stubs/Player/player.json not found).");
            return 2;
        }
        var settings = PlayerSettings.Load(args.Length > 0 ? args[0] : DefaultSettingsFile(root), root);
        var outcome = Run(settings, out string reason);
        Console.WriteLine("Player: " + outcome + (reason != null ? " - " + reason : ""));
        if (outcome != Outcome.MainAdded) return 1;
        // The game runs on, as the engine keeps running frames, until the time limit, a quit or an exception.
        string failure = RunFrames(null, () => EngineLoop.QuitRequested, settings.MaxSeconds);
        Console.WriteLine("Player: " + (failure != null ? "Failed - " + failure : EngineLoop.QuitRequested ? "Quit" : "ran " + settings.MaxSeconds + " s"));
        return failure == null ? 0 : 1;
    }

    /// <summary>The repository root: the first folder up from the working, program or source folder holding stubs/Player/player.json.</summary>
    public static string FindRoot()
    {
        foreach (var start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory, SourceFolder() })
            for (var d = new DirectoryInfo(start); d != null; d = d.Parent)
                if (File.Exists(Path.Combine(d.FullName, "stubs", "Player", "player.json"))) return d.FullName;
        return null;
    }

    // The folder this file was compiled from (the build may put the program outside the repository).
    static string SourceFolder([System.Runtime.CompilerServices.CallerFilePath] string path = "") => Path.GetDirectoryName(path);

    public static string DefaultSettingsFile(string root) => Path.Combine(root, "stubs", "Player", "player.json");

    /// <summary>Points the engine stand-in at the settings' folders and device, and starts a new scene.</summary>
    public static void Configure(PlayerSettings s)
    {
        EngineLoop.Reset();
        EngineSettings.ResourcesRoots = new List<string>(s.Resources);
        EngineSettings.StreamingAssetsPath = s.StreamingAssets;
        EngineSettings.PersistentDataPath = string.IsNullOrEmpty(s.PersistentData)
            ? Path.Combine(Path.GetTempPath(), "player-persistent") : s.PersistentData;
        EngineSettings.TemporaryCachePath = Path.Combine(EngineSettings.PersistentDataPath, "cache");
        EngineSettings.DataPath = s.StreamingAssets;
        Directory.CreateDirectory(EngineSettings.PersistentDataPath);
        EngineSettings.UrlMap = new Dictionary<string, string>(s.UrlMap, StringComparer.OrdinalIgnoreCase);
        EngineSettings.Platform = s.Platform;
        EngineSettings.IsEditor = s.IsEditor;
        EngineSettings.BundleIdentifier = s.BundleIdentifier;
        EngineSettings.Device = new Dictionary<string, object>(s.Device);
    }

    /// <summary>Writes script.ab into the persistent folder: {"assets":{"script":{"bytes":"&lt;dll&gt;"}}}.</summary>
    public static void WriteScriptBundle(PlayerSettings s)
    {
        string dll = string.IsNullOrEmpty(s.ScriptAssembly) ? Path.Combine(AppContext.BaseDirectory, "GameCommon.dll") : s.ScriptAssembly;
        if (!File.Exists(dll)) { Debug.LogWarning("Player: no game assembly at " + dll + "; script.ab not written"); return; }
        var bundle = new Dictionary<string, object>
        {
            ["assets"] = new Dictionary<string, object> { ["script"] = new Dictionary<string, string> { ["bytes"] = Convert.ToBase64String(File.ReadAllBytes(dll)) } }
        };
        File.WriteAllText(Path.Combine(EngineSettings.PersistentDataPath, "script.ab"), JsonSerializer.Serialize(bundle));
    }

    /// <summary>Lays out the scene objects the code finds by name; the Driver object comes last and starts the program.</summary>
    public static GameObject LayOutScene(string strExt)
    {
        var ui = new GameObject("UI");
        var canvas = new GameObject("MainCanvas");
        canvas.AddComponent<RectTransform>();
        canvas.transform.SetParent(ui.transform, false);
        canvas.AddComponent<Canvas>();
        AddIfPresent(canvas, "UnityEngine.UI.CanvasScaler");
        var events = new GameObject("EventSystem");
        events.transform.SetParent(ui.transform, false);
        var es = AddIfPresent(events, "UnityEngine.EventSystems.EventSystem");
        var uiCamera = new GameObject("UICamera");
        uiCamera.transform.SetParent(ui.transform, false);
        if (AddIfPresent(uiCamera, "UnityEngine.Camera") is Camera uiCam)
        {
            // The screen-space-camera canvas' camera is orthographic: its half height is the screen's, in the
            // canvas' units (scale 1), so a screen point maps onto the canvas and back.
            uiCam.orthographic = true;
            uiCam.orthographicSize = Screen.height / 2f;
        }
        var mainCamera = new GameObject("Main Camera") { tag = "MainCamera" };
        AddIfPresent(mainCamera, "UnityEngine.Camera");

        var driverGo = new GameObject("Driver");
        driverGo.SetActive(false);
        driverGo.AddComponent<Driver>()._strExt = strExt ?? "";
        driverGo.SetActive(true);
        return driverGo;
    }

    static Component AddIfPresent(GameObject go, string typeName)
    {
        var t = PlainAssets.FindType(typeName);
        return t == null ? null : go.AddComponent(t);
    }

    /// <summary>Sets everything up and runs frames until the game's Main is added, the start fails (an
    /// exception is logged), Application.Quit or the time limit; reason tells why it stopped short.</summary>
    public static Outcome Run(PlayerSettings s, out string reason)
    {
        Configure(s);
        WriteScriptBundle(s);
        GameObject driver = null;
        string failure = RunFrames(() => driver = LayOutScene(s.StrExt), () => driver.GetComponent("Main") != null, s.MaxSeconds);
        reason = failure;
        if (failure != null) return Outcome.Failed;
        if (driver.GetComponent("Main") != null) return Outcome.MainAdded;
        if (EngineLoop.QuitRequested) return Outcome.Quit;
        reason = "no Main after " + s.MaxSeconds + " s";
        return Outcome.TimedOut;
    }

    /// <summary>Runs start (if any), then frames until done, the first logged exception (returned) or the time limit.</summary>
    static string RunFrames(Action start, Func<bool> done, float maxSeconds)
    {
        string failure = null;
        Application.logMessageReceived += (condition, stack, type) =>
        {
            if (type == LogType.Exception && failure == null) failure = condition;
        };
        start?.Invoke();
        EngineLoop.RunUntil(() => failure != null || done(), maxSeconds);
        return failure;
    }
}
