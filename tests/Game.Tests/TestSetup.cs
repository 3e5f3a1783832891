using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is one global scene: tests that run it must not overlap.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Main as the engine's host of the game's coroutines, with the scene's UI canvas when it has one:
/// none of the start.</summary>
class HostMain : Main
{
    protected override void Awake()
    {
        _instance = this;
        GameObject ui = GameObject.Find("UI");
        if (ui != null)
            _mainCanvas = ui.transform.FindChild("MainCanvas").GetComponent<Canvas>();
    }
    protected override void Update() { }
    protected override void LateUpdate() { }
    // It started nothing: leaving the scene must not tear down the Lua and resources a later test uses.
    void OnDestroy() { }
}

static class Loads
{
    /// <summary>Runs frames until no bundle load is in flight (in the given copy of the game assembly, by default
    /// the tests' own): a load that a new scene cuts off would keep its slot in AssetInfo's queue, and later tests'
    /// loads would wait behind it.</summary>
    public static bool RunUntilDone(Assembly game = null)
    {
        FieldInfo inFlight = (game ?? typeof(AssetInfo).Assembly).GetType("AssetInfo").GetField("_loadingNum", BindingFlags.NonPublic | BindingFlags.Static);
        return EngineLoop.RunUntil(() => (int)inFlight.GetValue(null) == 0, 10f);
    }
}

/// <summary>A test's own scene with the game's UI root, not the whole start: what an earlier test left (a whole
/// start, perhaps) is torn down first; the engine gets the default settings' folders and a fresh persistent folder;
/// Lua, the resources and the config lookups run on HostMain; the windows' background exists. Returns the
/// repository root.</summary>
static class UiScene
{
    public static string Start(string name)
    {
        EngineLoop.Reset();
        string root = Player.FindRoot();
        Player.Configure(PlayerSettings.Load(Player.DefaultSettingsFile(root), root));
        EngineSettings.PersistentDataPath = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), name + "-" + Guid.NewGuid().ToString("N"))).FullName;
        // The installed version, as the plugins layer reads it from its Resources before the game starts.
        PluginsDefine._instalVer = File.ReadAllLines(Path.Combine(root, "001_part", "data", "Resources", "version.txt"))[0];
        var ui = new GameObject("UI");
        var canvas = new GameObject("MainCanvas");
        canvas.AddComponent<RectTransform>();
        canvas.transform.SetParent(ui.transform, false);
        canvas.AddComponent<Canvas>();
        ScriptTests.Lua();
        UIManager.Init();
        UIManager.Instance.InitUIRoot();
        if (ViewManager.Get<WndBg>() == null) new WndBg().Init();
        return root;
    }
}

/// <summary>The whole start up to the login window showing the listed server; its game types come from the
/// assembly the plugins layer loaded. With a port, the server list is a copy of the shipped one whose gate is that
/// port, reached through the player's URL map. On dispose: no exception was logged, and no load is left in flight.</summary>
sealed class Game : IDisposable
{
    readonly PlayerSettings _settings;
    readonly List<string> _exceptions = new List<string>();
    readonly Application.LogCallback _onLog;
    public readonly Assembly Assembly;
    readonly object _login;

    public Game(int? port)
    {
        string root = Player.FindRoot();
        _settings = PlayerSettings.Load(Player.DefaultSettingsFile(root), root);
        _settings.PersistentData = Path.Combine(Path.GetTempPath(), "login-test-" + Guid.NewGuid().ToString("N"));
        _settings.ScriptAssembly = typeof(Main).Assembly.Location;
        _settings.MaxSeconds = 60;
        if (port != null)
        {
            string lists = Directory.CreateDirectory(Path.Combine(_settings.PersistentData, "serverlists")).FullName;
            string list = File.ReadAllText(Path.Combine(root, "002_gamecommon", "data", "serverlists", "serverlist.json"));
            File.WriteAllText(Path.Combine(lists, "serverlist.json"), list.Replace("\"gateList\": [7001]", "\"gateList\": [" + port + "]"));
            _settings.UrlMap["http://cdnres.example/serverlists/"] = lists;
            _settings.Device["com.unity3d.player.UnityPlayer.currentActivity.GetIsSdkInitDone"] = true;
        }
        // The plugins layer stays loaded from one start to the next in this process: its SDK event map still holds
        // the handlers of an earlier start's windows, which the program, started once, never has.
        ((System.Collections.IDictionary)typeof(PluginSDK).GetField("_eventMap", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Clear();
        Assert.Equal(Player.Outcome.MainAdded, Player.Run(_settings, out string reason));
        // Player.Run starts a new scene, which drops earlier log listeners: this one comes after it.
        _onLog = (condition, stack, type) => { if (type == LogType.Exception) _exceptions.Add(condition + "\n" + stack); };
        Application.logMessageReceived += _onLog;
        Assembly = GameObject.Find("Driver").GetComponent("Main").GetType().Assembly;
        _login = View("WndLogin");
        Assert.True(EngineLoop.RunUntil(() => Visible(_login) && Go(_login) != null
            && Go(_login).transform.FindChild("firstView/textGroup/serverText").GetComponent<Text>().text == "test", 10));
    }

    public object View(string name) => Managed("ViewManager", name);
    /// <summary>The registered view, model or control of that name (ViewManager / ModelManager / ControlManager).</summary>
    public object Managed(string manager, string name) => Assembly.GetType(manager).GetMethod("Get", new[] { typeof(string) }).Invoke(null, new object[] { name });
    public bool Visible(object view) => (bool)view.GetType().GetProperty("IsVisible").GetValue(view);
    public GameObject Go(object view) => (GameObject)view.GetType().GetProperty("CachedGo").GetValue(view);
    public GameObject LoginChild(string path) => Go(_login).transform.FindChild(path).gameObject;
    public object Field(object o, string name) => o.GetType().GetProperty(name)?.GetValue(o) ?? o.GetType().GetField(name).GetValue(o);

    /// <summary>The SDK's answer to the login call, delivered as the device delivers it: to the listener on "sdkManager".</summary>
    public void SdkLogin(string message)
    {
        Component sdk = GameObject.Find("sdkManager").GetComponent("SDKListenerAndroid");
        sdk.GetType().GetMethod("OnLogin", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(sdk, new object[] { message });
    }

    public void Dispose()
    {
        try
        {
            Assert.True(Loads.RunUntilDone(Assembly));
            EngineLoop.Run(2);
            Assert.True(_exceptions.Count == 0, string.Join("\n", _exceptions));
        }
        finally
        {
            Application.logMessageReceived -= _onLog;
            if (Directory.Exists(_settings.PersistentData)) Directory.Delete(_settings.PersistentData, true);
        }
    }
}
