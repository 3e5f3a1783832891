using System;
using System.IO;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class WindowTests
{
    [Fact]
    public void LoveSayingWindowOpensFromItsBundleShowsTheModelAndItsCloseButtonHidesIt()
    {
        // A scene of its own: what an earlier test left (a whole start, perhaps) is torn down first.
        EngineLoop.Reset();
        string root = Player.FindRoot();
        Player.Configure(PlayerSettings.Load(Player.DefaultSettingsFile(root), root));
        EngineSettings.PersistentDataPath = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "window-tests-" + Guid.NewGuid().ToString("N"))).FullName;
        if (LuaManager.Instance.LuaEnv == null)
            LuaManager.Instance.Init();

        // The installed version, as the plugins layer reads it from its Resources before the game starts.
        PluginsDefine._instalVer = File.ReadAllLines(Path.Combine(root, "001_part", "data", "Resources", "version.txt"))[0];

        var ui = new GameObject("UI");
        var canvas = new GameObject("MainCanvas");
        canvas.AddComponent<RectTransform>();
        canvas.transform.SetParent(ui.transform, false);
        canvas.AddComponent<Canvas>();
        new GameObject("Main").AddComponent<HostMain>();
        UIManager.Init();
        UIManager.Instance.InitUIRoot();
        ResourceManager.Init(() => ConfigManager.Init());

        LoveModel love = ModelManager.Get<LoveModel>() ?? new LoveModel();
        love.ClearOnChangeRole();
        if (ViewManager.Get<WndBg>() == null) new WndBg().Init();
        WndLoveSaying wnd = ViewManager.Get<WndLoveSaying>() ?? new WndLoveSaying();
        wnd.Init();

        wnd.IsVisible = true;
        Assert.True(wnd.IsVisible);
        Assert.True(EngineLoop.RunUntil(() => wnd.CachedGo != null, 5f));

        GameObject go = wnd.CachedGo;
        Assert.True(go.activeSelf);
        Assert.Same(UIManager.Instance.GetUILayer(wnd.uiLayer).transform, go.transform.parent);
        // A single player's model: the vow texts are hidden.
        Assert.False(go.transform.FindChild("say1").gameObject.activeSelf);
        Assert.False(go.transform.FindChild("say2").gameObject.activeSelf);

        UIInput.Click(go.transform.FindChild("CommonCloseBtn").gameObject);

        Assert.False(wnd.IsVisible);
        Assert.False(go.activeSelf);
    }
}
