using System;
using System.IO;
using UnityEngine;
using Xunit;

// The in-game download of the assets the package lacks (HotUpdateExtControl): loading an asset that the
// full file list names but the package does not hold opens WndHotUpdateExt and fetches the missing files
// from the CDN into persistent data; then the asset loads.
public class LackAssetTests
{
    const string Effect = "sfx/prefabs/tytx_quyuzhiyin_loop";

    /// <summary>The parts of Main.Update that the download runs on (HostMain leaves Update out).</summary>
    static void MainUpdate()
    {
        TimerManager.UpdateTime();
        ControlManager.Update();
        Singleton<TimerManager>.instance.Update();
    }

    [Fact]
    public void LoadingAnAssetThePackageLacksDownloadsItFromTheCdnAndThenItLoads()
    {
        string root = UiScene.Start("lackasset-tests");
        // The CDN folder of the version the hot update found (versioninfo "default 1"), as Main.Awake copies it.
        Define._urlRoot = "http://cdnres-cn.example/android_1/";
        var wnd = new WndHotUpdateExt();
        var control = new HotUpdateExtControl();
        wnd.Init();
        control.Init();
        string downloaded = Define.PERSISTENT_DATA_PATH + Effect + ".ab";
        try
        {
            Assert.False(ResourceManager.HasAssets(Effect));
            ResourceManager.AddRef(Effect);
            bool answered = false;
            UnityEngine.Object first = null;
            ResourceManager.LoadAsset(Effect, (o, p) => { answered = true; first = o; });

            // The load answers at once with nothing; the download window opens and the download may start.
            Assert.True(answered);
            Assert.Null(first);
            Assert.True(wnd.IsVisible);
            Assert.True(control.IsLoading);
            Assert.True(EngineLoop.RunUntil(() => wnd.CachedGo != null, 5f));
            Assert.Equal("暂停下载", wnd.CachedGo.transform.FindChild("btnLoading/Text").GetComponent<UnityEngine.UI.Text>().text);

            Assert.True(EngineLoop.RunUntil(() => { MainUpdate(); return control.IsAllLoaded; }, 10f));
            Assert.Equal(1, control.LoadedCount);
            Assert.Equal(File.ReadAllBytes(Path.Combine(root, "001_part/data/cdn/android_1", Effect + ".ab")), File.ReadAllBytes(downloaded));
            Assert.True(ResourceManager.HasAssets(Effect));

            GameObject loaded = null;
            ResourceManager.LoadAsset(Effect, (o, p) => loaded = o as GameObject);
            Assert.True(EngineLoop.RunUntil(() => loaded != null, 5f));
            Assert.Equal("tytx_quyuzhiyin_loop", loaded.name);
            // With everything loaded the window closes itself at its next refresh.
            Assert.True(EngineLoop.RunUntil(() => { MainUpdate(); return !wnd.IsVisible; }, 2f));
            Assert.True(Loads.RunUntilDone());
        }
        finally
        {
            ResourceManager.RemoveRef(Effect);
            // The control outlives this scene: it must not answer the loads of later tests' scenes.
            EventManager.UnRegist(EventEnum.loadLackAsset, (Action<object>)Delegate.CreateDelegate(typeof(Action<object>), control, "OnLoadLackAsset"));
            foreach (string written in new[] { downloaded, Define.PERSISTENT_DATA_PATH + "filelistext" })
                if (File.Exists(written)) File.Delete(written);
        }
    }
}
