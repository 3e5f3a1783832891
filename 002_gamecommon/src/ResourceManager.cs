/*
 * Static front end over AssetInfo for loading asset bundles. Every caller path goes through
 * ParsePath, which appends Define.EXTENSION_AB, so callers pass paths without the extension. Loads
 * are started by AssetInfo and report through callbacks. Reference counts and the don't-release
 * and delay-release lists determine what stays in memory. Init must run before use: it initialises
 * AssetInfo, then pins and loads the download placeholder icon and the shader bundle.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using System.IO;

// 资源管理类
public class ResourceManager
{
    /// <summary>
    /// Flags values combine: bundleAsset | gcCollect is 3.
    /// </summary>
    [Flags]
    public enum MemoryAssetOption
    {
        bundleAsset = 0x1,      // 清理一下AB的资源，包括Bundle本身
        gcCollect = 0x2,        // 垃圾回收清理一下C#的缓存
        unityAsset = 0x4,       // 卸载一下所有不起作用的资源？？
    }

    static ResourceManager _instance = null;
    
    /// <summary>
    /// Maps a caller path to its interned path with the extension. It gains one entry per distinct
    /// path and is not cleared here.
    /// </summary>
    static Dictionary<string, string> _pathMap = new Dictionary<string, string>();

    /// <summary>
    /// 主线程资源初始化
    /// </summary>
    /// <param name="callback"></param>
    public static void Init(Action callback)
    {
        AssetInfo.Init();

        // 将下载道具图标给默认加载了
        AddDonnotRelease("ui/itemicon_xiazaizhong");
        // Pinned before loading so scene releases keep the placeholder available for item icons.
        LoadAsset("ui/itemicon_xiazaizhong", null);

        // 预加载shader, 避免战斗中等待加载shader时产生较长等待时间
        AddDonnotRelease("shader");
        LoadAsset("shader");

        // No load callback is passed above, so callback runs without waiting for those loads.
        callback.Invoke();
    }

    void Update()
    {
        ImgDownloadManager.Instance.Update();
        ImgUploadManager.Instance.Update();
    }

    public static void Dispose()
    {
        AssetInfo.Dispose();
    }

#region AB文件加载
    private static string ParsePath(string path)
    {
        if (!_pathMap.ContainsKey(path))
        {
            // For example, "ui/hero" becomes "ui/hero" followed by the extension. Interning makes
            // repeated keys share one string instance.
            _pathMap[path] = string.Intern(path + Define.EXTENSION_AB);
        }

        return _pathMap[path];
    }

    /// <summary>
    /// 异步加载资源的入口函数
    /// </summary>
    public static void LoadAsset(string path, Action<UnityEngine.Object, string> callback = null, string assetName="")
    {
        string newPath = ParsePath(path);
		AssetInfo ai = AssetInfo.Get(newPath, true);
        // An item icon whose bundle is absent is answered at once with the asset from the
        // placeholder bundle, and no load is started.
        if (!HasAssets(path) && ai.GetAssetType() == AssetInfo.AssetType.itemIcon)
        {
            callback.Invoke(AssetInfo.Get("ui/itemicon_xiazaizhong.ab").GetAsset(assetName), path);
            return;
        }
        // The AssetInfo key carries the extension, but the entry is also told the bare path.
        ai.SetPathWithoutExtension(path);
        ai.AddCallback(callback, assetName);
        ai.TryLoad();
    }

    // 加载ab资源包全部资源到内存中
    public static void LoadAllAssets(string path, Action<Dictionary<string, UnityEngine.Object>> callback = null)
    {
        path = ParsePath(path);
        AssetInfo ai = AssetInfo.Get(path, true);
        ai.AddAllCallback(callback);
        ai.TryLoad();
    }
    
    /// <summary>
    /// 加载一个AB包的信息
    /// </summary>
    public static AssetBundle LoadAssetBundleSync(string relativePath)
    {
        string realPath = Define.PERSISTENT_DATA_PATH + relativePath;
        // The persistent data copy is used when AssetInfo reports the bundle there. Otherwise the
        // streaming assets copy is used.
        if (!AssetInfo.IsInPersistent(relativePath))
            realPath = Define.STREAM_ASSETS_PATH + relativePath;
        AssetBundle ab = AssetBundle.LoadFromFile(realPath);

        return ab;
    }

    public static AssetBundle LoadAssetBundleSyncDriect(string relativePath)
    {
        string realPath = Define.PERSISTENT_DATA_PATH + relativePath;
        // Same choice as above, but decided by checking that the file exists rather than asking
        // AssetInfo.
        if (!File.Exists(realPath))
            realPath = Define.STREAM_ASSETS_PATH + relativePath;
        AssetBundle ab = AssetBundle.LoadFromFile(realPath);

        return ab;
    }

    // 获取资源
    public static UnityEngine.Object GetAsset(string path, string assetName)
    {
        path = ParsePath(path);
        // Only reads an existing entry: passing false, then logging an error and returning null if
        // none is found.
        AssetInfo ai = AssetInfo.Get(path, false);
        if (ai != null)
        {
            return ai.GetAsset(assetName);
        } 
        else
        {
            Log.LogError("没加载过该资源! path: " + path);
            return null;
        }
    }

    public static void UnloadUnusedAssets()
    {
        AssetInfo.UnloadUnused();
        // AssetInfo's own unloading runs first, then Unity's unused-asset unload.
        Resources.UnloadUnusedAssets();
    }

    // 内存里有多少个同名的资源在使用
    public static int GetRef(string path)
    {
        path = ParsePath(path);
        AssetInfo ai = AssetInfo.Get(path);
        if (ai != null)
        {
            return ai.GetRef();
        }
        // Paths that were never loaded report 0 references.
        return 0;
    }

    // AB资源增加引用计数
    public static void AddRef(string path, bool delayUnload = false)
    {
        path = ParsePath(path);
        AssetInfo ai = AssetInfo.Get(path, true);
        if( ai != null )
        {
            ai.AddRef();
        }
    }
    // 引用计数减少
    public static void RemoveRef(string path, bool autoRelease = true)
    {
        path = ParsePath(path);
        AssetInfo ai = AssetInfo.Get(path);
        if( ai != null )
        {
            ai.RemoveRef();
        }
    }

    // 不会随场景释放的资源
    public static void AddDonnotRelease(string path)
    {
        path = ParsePath(path);
        AssetInfo.AddDonnotRelease(path);
    }

    public static void RemoveDonnotRelease(string path)
    {
        path = ParsePath(path);
        AssetInfo.RemoveDonnotRelease(path);
    }

    // 场景释放时延迟释放的资源
    public static void AddDelayRelease(string path)
    {
        path = ParsePath(path);
        AssetInfo.AddDelayRelease(path);
    }

    public static void RemoveDelayRelease(string path)
    {
        path = ParsePath(path);
        AssetInfo.RemoveDelayRelease(path);
    }
    
    // 读取当前进度
    public static float GetTotalProgress(string path)
    {
        path = ParsePath(path);
        AssetInfo ai = AssetInfo.Get(path, false);
        if (ai == null)
            return 0;
        return ai.GetTotalProgress();
    }

    public static long GetFileSize(string path)
    {
        path = ParsePath(path);
        return AssetInfo.GetFileSize(path);
    }

    public static long GetFileSizeIncludeDependencies(string path)
    {
        path = ParsePath(path);
        return AssetInfo.GetFileSizeIncludeDependencies(path);
    }
#endregion

    public static Shader GetShader(string shaderName)
    {
        // 加载shader资源
        AssetInfo ai = AssetInfo.Get("shader.ab", false);
        // Looked up by the literal key "shader.ab" without ParsePath. Init preloads this bundle.
        return ai.GetAsset(shaderName) as Shader;
    }

    public static bool HasAssets(string path)
    {
        path = ParsePath(path);
        return AssetInfo.HasAssets(path);
    }
}
