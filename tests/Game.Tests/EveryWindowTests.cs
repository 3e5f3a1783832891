using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>How the game's callers show the windows that need more than being set visible (data handed to their
/// Show form, the model filled by a server message first); filled in per group of windows.</summary>
static partial class WindowRecipes
{
    public static Dictionary<string, Action<World>> All()
    {
        var recipes = new Dictionary<string, Action<World>>();
        AddResults(recipes);
        AddTipsAndPopups(recipes);
        AddItemsMenusAndRole(recipes);
        AddSocialAndMarriage(recipes);
        AddGuild(recipes);
        AddGear(recipes);
        AddTradeAndActivity(recipes);
        AddBattle(recipes);
        AddPastimeAndSystem(recipes);
        AddShapeLoginAndHunt(recipes);
        return recipes;
    }

    /// <summary>Set by a recipe that took the world elsewhere (another map, a stage over the city): what the game does
    /// next to bring it back, run once the window has hidden.</summary>
    public static Action<World> AfterHide;

    static partial void AddResults(Dictionary<string, Action<World>> recipes);
    static partial void AddTipsAndPopups(Dictionary<string, Action<World>> recipes);
    static partial void AddItemsMenusAndRole(Dictionary<string, Action<World>> recipes);
    static partial void AddSocialAndMarriage(Dictionary<string, Action<World>> recipes);
    static partial void AddGuild(Dictionary<string, Action<World>> recipes);
    static partial void AddGear(Dictionary<string, Action<World>> recipes);
    static partial void AddTradeAndActivity(Dictionary<string, Action<World>> recipes);
    static partial void AddBattle(Dictionary<string, Action<World>> recipes);
    static partial void AddPastimeAndSystem(Dictionary<string, Action<World>> recipes);
    static partial void AddShapeLoginAndHunt(Dictionary<string, Action<World>> recipes);
}

[Collection("Engine")]
public class EveryWindowTests
{
    // Windows that do not yet open from the entered world without an error: they need server data the test's world
    // does not send (guild membership, marriage, activity and key data), config rows deeper than their opening, or
    // their callers' data. They are left out until each opens cleanly.
    static readonly HashSet<string> NotYetClean = new HashSet<string>
    {
            "WndCommonActivityType20InBattle", "WndHunteReward", "WndMobaFight", "WndTeamConfirm"
    };

    // Every window ViewFacade builds, shown from the entered world the way its callers show it, loads its prefab and
    // is active in the hierarchy with no error or exception logged, then hides.
    [Fact]
    public void EveryWindowTheGameBuildsOpensFromItsPrefabAndHides()
    {
        using (var world = new World())
        {
            var logged = new List<string>();
            string current = null;
            Application.LogCallback onLog = (condition, stack, type) =>
            {
                if (current != null && (type == LogType.Error || type == LogType.Exception))
                    logged.Add(current + ": " + condition.Split('\n')[0]);
            };
            Application.logMessageReceived += onLog;
            try
            {
                // The in-game download the entered world started runs to its end and its window closes itself, as the
                // game's does; the download windows are then shown the way their callers show them.
                dynamic download = world.Control("HotUpdateExtControl");
                Assert.True(EngineLoop.RunUntil(() => download.IsAllLoaded && !world.Game.Visible(world.View("WndHotUpdateExt")), 10));
                var map = (IDictionary)world.Type("ViewManager").GetField("_map", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                var windows = new List<object>();
                foreach (object view in map.Values)
                    if (world.Type("WndBase").IsInstanceOfType(view) && !world.Game.Visible(view) && !NotYetClean.Contains(view.GetType().Name))
                        windows.Add(view);
                windows.Sort((a, b) => string.CompareOrdinal(a.GetType().Name, b.GetType().Name));
                Dictionary<string, Action<World>> recipes = WindowRecipes.All();
                var notOpened = new List<string>();
                foreach (object wnd in windows)
                {
                    current = wnd.GetType().Name;
                    var before = new List<object>();
                    foreach (object view in windows)
                        if (world.Game.Visible(view)) before.Add(view);
                    try
                    {
                        if (recipes.TryGetValue(current, out Action<World> show))
                            show(world);
                        else
                            World.SetVisible(wnd, true);
                        if (!EngineLoop.RunUntil(() => world.Game.Visible(wnd) && world.Game.Go(wnd) != null && world.Game.Go(wnd).activeInHierarchy, 3))
                            notOpened.Add(current);
                        EngineLoop.Run(0.2f);
                        World.SetVisible(wnd, false);
                        WindowRecipes.AfterHide?.Invoke(world);
                        WindowRecipes.AfterHide = null;
                        EngineLoop.Run(0.1f);
                        // A window that hiding this one shows again (the one it was opened from) is closed as the player
                        // would, so its background does not hide the main interface from the windows after it.
                        foreach (object view in windows)
                            if (world.Game.Visible(view) && !before.Contains(view)) World.SetVisible(view, false);
                        EngineLoop.Run(0.1f);
                    }
                    catch (Exception e)
                    {
                        logged.Add(current + ": " + e.GetType().Name + " " + e.StackTrace.Split('\n')[0]);
                    }
                }
                current = null;
                Assert.True(notOpened.Count == 0, "not opened: " + string.Join(", ", notOpened));
                Assert.True(logged.Count == 0, string.Join("\n", logged));
            }
            finally
            {
                Application.logMessageReceived -= onLog;
            }
        }
    }
}
