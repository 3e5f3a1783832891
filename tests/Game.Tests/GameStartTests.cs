using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// The program's start with the default settings: after the hot update Main is added, and its resource
// and configuration loads count down to Main.Init.
[Collection("Engine")]
public class GameStartTests
{
    [Fact]
    public void TheStartReachesMainInit()
    {
        string root = Player.FindRoot();
        var settings = PlayerSettings.Load(Player.DefaultSettingsFile(root), root);
        settings.PersistentData = Path.Combine(Path.GetTempPath(), "gamestart-test-" + System.Guid.NewGuid().ToString("N"));
        settings.ScriptAssembly = typeof(Main).Assembly.Location;
        settings.MaxSeconds = 60;
        try
        {
            Assert.Equal(Player.Outcome.MainAdded, Player.Run(settings, out string reason));
            var main = GameObject.Find("Driver").GetComponent("Main");
            // Main calls Init when its count of pending loads (_needInitGameConfig) reaches zero.
            var pending = main.GetType().GetField("_needInitGameConfig", BindingFlags.NonPublic | BindingFlags.Instance);
            EngineLoop.RunUntil(() => (int)pending.GetValue(main) <= 0, 30);
            Assert.Equal(0, (int)pending.GetValue(main));
            Loads.RunUntilDone();
        }
        finally
        {
            if (Directory.Exists(settings.PersistentData)) Directory.Delete(settings.PersistentData, true);
        }
    }
}
