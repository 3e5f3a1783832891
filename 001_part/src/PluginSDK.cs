/*
 * Bridges the game to the Android SDK. Call and Call<T> invoke a method on the current activity
 * through PluginsJavaHelper, and platformID and platformName read static fields of the native
 * FNConfig class; all of them return defaults off Android. Native callbacks are routed by event
 * id: Regist combines handlers into one delegate per id, UnRegist removes them and drops the id
 * once none remain, and Execute runs that delegate with the message text.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

//平台SDK桥接: 通过AndroidJavaObject调用原生接口, 原生回调按事件id分发
public class PluginSDK
{
    //原生消息的字段分隔符, 如 "login|true|pay|false"
    public const char SeparatorChar = '|';
    //原生消息中键值分隔符, 如 "name=Tom"
    public const char KeyValueSeparatorChar = '=';

    /// <summary>
    /// Holds one multicast delegate per event id and is shared by every caller.
    /// </summary>
    static Dictionary<int, Action<string>> _eventMap = new Dictionary<int, Action<string>>();

    static AndroidJavaClass _fnConfig;
    /// <summary>
    /// The class is looked up once and cached, and it is only reached on Android because both
    /// readers check _isAndroid first.
    /// </summary>
    static AndroidJavaClass FNConfig
    {
        get
        {
            if (_fnConfig == null)
            {
                _fnConfig = new AndroidJavaClass("com.ssjj.fnsdk.platform.FNConfig");
            }
            return _fnConfig;
        }
    }

    //平台ID(非安卓为null)
    public static string platformID
    {
        get
        {
            if (!PluginsDefine._isAndroid)
            {
                return null;
            }
            return FNConfig.GetStatic<string>("fn_platformId");
        }
    }

    //平台名字(非安卓为null)
    public static string platformName
    {
        get
        {
            if (!PluginsDefine._isAndroid)
            {
                return null;
            }
            return FNConfig.GetStatic<string>("fn_platformName");
        }
    }

    //调用原生接口(非安卓返回0)
    public static float Call(string funName, params object[] args)
    {
        return Call<float>(funName, args);
    }

    //调用原生接口并取返回值(非安卓返回默认值)
    public static T Call<T>(string funName, params object[] args)
    {
        if (!PluginsDefine._isAndroid)
        {
            return default(T);
        }
        return PluginsJavaHelper.Activity.Call<T>(funName, args);
    }

    //注册事件回调
    public static void Regist(int eventId, Action<string> act)
    {
        if (_eventMap.ContainsKey(eventId))
        {
            // Registering the same handler twice adds it twice, so it then runs twice for each
            // Execute.
            _eventMap[eventId] += act;
        }
        else
        {
            _eventMap[eventId] = act;
        }
    }

    //取消注册
    public static void UnRegist(int eventId, Action<string> act)
    {
        if (_eventMap.ContainsKey(eventId))
        {
            _eventMap[eventId] -= act;
            // Removing the last handler leaves null, so the key is dropped and ContainsKey
            // reflects only ids that still have handlers.
            if (_eventMap[eventId] == null)
            {
                _eventMap.Remove(eventId);
            }
        }
    }

    //分发事件
    public static void Execute(int eventId, string msg)
    {
        Action<string> act;
        // Unknown ids are ignored, and a handler that throws stops the remaining handlers for that
        // id.
        if (_eventMap.TryGetValue(eventId, out act) && act != null)
        {
            act(msg);
        }
    }
}
