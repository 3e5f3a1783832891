using System.Reflection;
using UnityEngine;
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
    static readonly FieldInfo InFlight = typeof(AssetInfo).GetField("_loadingNum", BindingFlags.NonPublic | BindingFlags.Static);

    /// <summary>Runs frames until no bundle load is in flight: a load that a new scene cuts off would keep
    /// its slot in AssetInfo's queue, and later tests' loads would wait behind it.</summary>
    public static bool RunUntilDone(float maxSeconds = 10f) => EngineLoop.RunUntil(() => (int)InFlight.GetValue(null) == 0, maxSeconds);
}
