using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The program's start with the default settings: after the hot update Main is added, its resource and
// configuration loads count down to Main.Init, which starts the models, views and controls, and the login
// control opens the login window with the server list it downloads.
[Collection("Engine")]
public class GameStartTests
{
    [Fact]
    public void TheStartRunsMainInitAndOpensTheLoginWindowWithTheListedServer()
    {
        string root = Player.FindRoot();
        var settings = PlayerSettings.Load(Player.DefaultSettingsFile(root), root);
        settings.PersistentData = Path.Combine(Path.GetTempPath(), "gamestart-test-" + System.Guid.NewGuid().ToString("N"));
        settings.ScriptAssembly = typeof(Main).Assembly.Location;
        settings.MaxSeconds = 60;
        var exceptions = new List<string>();
        Application.LogCallback onLog = (condition, stack, type) => { if (type == LogType.Exception) exceptions.Add(condition); };
        Application.logMessageReceived += onLog;
        try
        {
            Assert.Equal(Player.Outcome.MainAdded, Player.Run(settings, out string reason));
            var main = GameObject.Find("Driver").GetComponent("Main");
            // Main calls Init when its count of pending loads (_needInitGameConfig) reaches zero.
            var pending = main.GetType().GetField("_needInitGameConfig", BindingFlags.NonPublic | BindingFlags.Instance);
            Assert.Equal(0, (int)pending.GetValue(main));

            // The game runs from the assembly the plugins layer loaded out of script.ab: its types are reached through Main's.
            object login = main.GetType().Assembly.GetType("ViewManager").GetMethod("Get", new[] { typeof(string) }).Invoke(null, new object[] { "WndLogin" });
            bool visible() => (bool)login.GetType().GetProperty("IsVisible").GetValue(login);
            GameObject go() => (GameObject)login.GetType().GetProperty("CachedGo").GetValue(login);
            Assert.True(EngineLoop.RunUntil(() => visible() && go() != null
                && go().transform.FindChild("firstView/textGroup/serverText").GetComponent<Text>().text == "test", 10));
            EngineLoop.Run(2);
            Assert.Empty(exceptions);
        }
        finally
        {
            Application.logMessageReceived -= onLog;
            if (Directory.Exists(settings.PersistentData)) Directory.Delete(settings.PersistentData, true);
        }
    }
}
