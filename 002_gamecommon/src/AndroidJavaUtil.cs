/*
 * Reaches the current Android activity, its package manager, its application metadata and a native
 * config class through the Unity Java bridge, caching each object in a static field on first use.
 * The getters chain: Activity feeds PackageManager, which feeds ApplicationInfo, which feeds
 * MetaData. So the first metadata read triggers every earlier lookup. PlatformId and GameId read
 * static fields of the config class the same lazy way.
 */
using System;
using UnityEngine;

/// <summary>
/// Android底层所有延伸功能工具类
/// </summary>
public class AndroidJavaUtil  {

    static AndroidJavaObject _activity;
    static AndroidJavaObject _packageManager;
    static AndroidJavaObject _applicationInfo;
    static AndroidJavaObject _metaData;
    static string _constChannel;
    static string currentPkgName;
    static int _platformId;
    static string _gameId;
    public static AndroidJavaObject Activity
    {
        get
        {
            if (_activity == null)
            {
                var unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                _activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
            }
            return _activity;
        }
    }
    public static AndroidJavaObject PackageManager
    {
        get
        {
            if (_packageManager == null)
            {
                _packageManager = Activity.Call<AndroidJavaObject>("getPackageManager");
            }
            return _packageManager;
        }
    }
    public static AndroidJavaObject ApplicationInfo
    {
        get
        {
            if (_applicationInfo==null)
            {
                // Flag 128 is PackageManager.GET_META_DATA; without it the metaData bundle is not
                // filled in.
                _applicationInfo = PackageManager.Call<AndroidJavaObject>("getApplicationInfo", Application.bundleIdentifier, 128);
            }
            return _applicationInfo;
        }
    }
    public static AndroidJavaObject MetaData
    {
        get
        {
            if (_metaData == null)
            {
                _metaData = ApplicationInfo.Get<AndroidJavaObject>("metaData");
            }
            return _metaData;
        }
    }
    public static T GetMetaData<T>(string name)
    {
        // Only string and int pick a typed getter. Any other T falls back to getString, so T must
        // be a type that this bridge call can return.
        string funcName = "";
        Type type = typeof(T);
        if (type == typeof(string))
        {
            funcName = "getString";
        }
        else if (type == typeof(int))
        {
            funcName = "getInt";
        }
        else
        {
            funcName = "getString";
        }
        return MetaData.Call<T>(funcName, name);
    }

    /// <summary>
    /// 获取写入AndroidManifest.xml里的渠道代码
    /// </summary>
    public static string ConstChannel
    {
        get
        {
            if (_constChannel == null)
            {
                // The channel is read as an int and turned into a string. A stored 0, which is
                // also what Bundle.getInt gives for a missing key, becomes "1".
                _constChannel = GetMetaData<int>("com.quasator.fnsdk.CHANNEL").ToString();
                if (_constChannel == null)
                { _constChannel =""; }
                else if ("0" == _constChannel)
                { _constChannel = "1"; }
            }
            return _constChannel;
        }
    }
    public static AndroidJavaObject Intent
    {
        get
        {
            // Not cached: each access asks the activity for its intent again.
            return Activity.Call<AndroidJavaObject>("getIntent");
        }
    }

    public static string CurrentPkgName
    {
        get
        {
            if (currentPkgName == null)
            {
                currentPkgName = Activity.Call<string>("getPackageName");
            }
            // Logs on every access, not only the first.
            Debug.Log("包名：" + currentPkgName);
            return currentPkgName;
        }
    }

    static AndroidJavaClass _androidFnConfig = null;

    private static AndroidJavaClass AndroidFNConfig
    {
        get
        {
            if (_androidFnConfig == null)
            {
                _androidFnConfig = new AndroidJavaClass("com.quasator.fnsdk.platform.FNConfig");
            }
            return _androidFnConfig;
        }
    }

    public static int PlatformId
    {
        get
        {
            // Zero serves as the not-loaded marker, so a config value that parses to 0 is fetched
            // and logged again on each access.
            if (_platformId == 0)
            {
                _platformId = StringUtil.Str2Int(AndroidFNConfig.GetStatic<string>("fn_platformId"));
                Debug.Log("平台id: " + _platformId);
            }
            return _platformId;
        }
    }

    public static string GameId
    {
        get
        {
            // Cached once read. A null from the Java field leaves it unset, and the next access
            // reads it again.
            if (_gameId == null)
            {
                _gameId = AndroidFNConfig.GetStatic<string>("fn_gameId");
                Debug.Log("游戏id：" + _gameId);
            }
            return _gameId;
        }
    }
}
