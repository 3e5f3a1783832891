/*
 * Relays changes in the local player's keyed common data to subscribers of each key, and offers
 * typed reads of that data. Init waits for the self-player-created event, then hooks the player
 * key-data add and update callbacks, which pass each changed key and value to Send. Subscribers
 * are kept in static per-key sets, so registrations outlive any single instance, and Send
 * dispatches through a reused scratch list for each key.
 */
using System.Collections.Generic;
using game_common.net_msg;

public class CommonDataManager : ModelBase
{
    private static Dictionary<uint, HashSet<System.Action<object>>> _map =
        new Dictionary<uint, HashSet<System.Action<object>>>();

    private static Dictionary<uint, List<System.Action<object>>> _tmpCallbackMap =
        new Dictionary<uint, List<System.Action<object>>>();

    public override void Init()
    {
        EventManager.Regist(EventEnum.selfPlayerCreated, OnSelfCreate);
    }

    private void OnSelfCreate(object obj)
    {
        if (RoleControl.SelfData.SyncData.syncselfset.playerkeydata != null)
        {
            RoleControl.SelfData.SyncData.syncselfset.playerkeydata.AddOnAddCallBack(OnCommonDataUpdate);
            RoleControl.SelfData.SyncData.syncselfset.playerkeydata.AddOnUpdateCallBack(OnCommonDataUpdate);
        }
    }

    public static KeyDataSync Get(uint dataEnum)
    {
        // A missing player or missing key data yields a new empty KeyDataSync rather than null, so
        // GetInt and GetStr then return that object's fields.
        if (RoleControl.SelfData == null || RoleControl.SelfData.SyncData.syncselfset.playerkeydata == null) return new KeyDataSync();

        object ret = RoleControl.SelfData.SyncData.syncselfset.playerkeydata.GetValue(dataEnum);
        if (ret == null)
        {
            Log.LogError(string.Format("公共数据不存在类型为[{0}]的数据，找阿强，理论上是前后端活动类型id不一致导致的！",dataEnum));
            return new KeyDataSync();
        }
        // A stored value of another type becomes null here, and GetInt and GetStr fall back to 0
        // and an empty string for that case.
        return ret as KeyDataSync;
    }

    public static int GetInt(uint dataEnum)
    {
        var data = Get(dataEnum);
        if (data != null)
        {
            return data.int_value;
        }
        return 0;
    }

    public static string GetStr(uint dataEnum)
    {
        var data = Get(dataEnum);
        if (data != null)
        {
            return data.str_value;
        }
        return string.Empty;
    }

    private void OnCommonDataUpdate(object key, object value)
    {
        // The key must be a boxed uint, or this cast throws.
        uint commonDataType = (uint)key;
        Send(commonDataType, value);
    }

    public static void Regist(uint dataEnum, System.Action<object> callback)
    {
        if (!_map.ContainsKey(dataEnum))
        {
            _map.Add(dataEnum, new HashSet<System.Action<object>>());
        }

        var list = _map[dataEnum];
        // Registering the same delegate twice for one key has no effect.
        if (list.Contains(callback))
        {
            return;
        }
        list.Add(callback);
    }

    public static void UnRegist(uint eventEnum, System.Action<object> callback)
    {
        if (!_map.ContainsKey(eventEnum))
        {
            return;
        }

        var list = _map[eventEnum];
        list.Remove(callback);
    }

    private static void Send(uint eventEnum, object obj)
    {
        if (!_map.ContainsKey(eventEnum))
        {
            return;
        }

        if (!_tmpCallbackMap.ContainsKey(eventEnum))
        {
            _tmpCallbackMap.Add(eventEnum, new List<System.Action<object>>());
        }

        var mapList = _map[eventEnum];
        var tmpList = _tmpCallbackMap[eventEnum];
        // Callbacks are copied out first, so a callback may Regist or UnRegist on this key without
        // changing the set that is being enumerated.
        foreach (var item in mapList)
        {
            tmpList.Add(item);
        }
        System.Action<object> callback = null;
        for (int i = 0, iMax = tmpList.Count; i < iMax; i++)
        {
            callback = tmpList[i];
            if (null == callback)
            {
                Log.LogError("null == callback: " + eventEnum);
                continue;
            }

            callback(obj);
        }
        tmpList.Clear();
    }
}
