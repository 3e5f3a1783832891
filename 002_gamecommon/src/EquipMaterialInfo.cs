/*
 * Keeps a static per-item cache of QuickBuyData prices filled from buy-info responses, plus a
 * start time that EquipControl.ReqBuyInfo sends as request_time.
 */
using game_common.net_msg;
using System;
using System.Collections.Generic;

/// <summary>
/// 进阶、转移、洗练用到的材料的价格
/// </summary>
public class EquipMaterialInfo
{
    private static int _startTime = 0;

    public static int StartTime
    {
        get { return _startTime; }
    }

    public static void Start()
    {
        // The server time is scaled by 0.001 and truncated; for example, 1234567 becomes 1234.
        _startTime = (int)(ServerTime.seconds * 0.001f);
    }

    public static void Clear()
    {
        if (s_map.Count > 0)
        {
            s_map.Clear();
        }
    }

    public static void Update(QuickBuyData xx)
    {
        s_map[xx.item_id] = xx;
    }

    public static QuickBuyData Get(int itemid)
    {
        QuickBuyData dd = null;
        // An entry with has_find of 0 or less reads as null here, yet Contains still reports it.
        if (s_map.TryGetValue(itemid, out dd) && dd.has_find <= 0)
        {
            dd = null;
        }
        return dd;
    }

    public static bool Contains(int itemid)
    {
        return s_map != null && s_map.ContainsKey(itemid);
    }

    public static void Refresh()
    {
        // The start time always updates, but a new request is made only when the cache is
        // non-empty and WndEquip is visible. The cached ids are copied before clearing, and the
        // new answers refill the cache through Update.
        _startTime = (int)(ServerTime.seconds * 0.001f);
        if (s_map.Count <= 0)
            return;
        WndEquip wnd = ViewManager.Get<WndEquip>();
        if (!wnd.IsVisible)
            return;
        List<int> vec = new List<int>();
        var e = s_map.GetEnumerator();
        while (e.MoveNext())
        {
            vec.Add(e.Current.Key);
        }
        s_map.Clear();
        var control = ControlManager.Get<EquipControl>();
        control.ReqBuyInfo(vec);
    }

    static Dictionary<int, QuickBuyData> s_map = new Dictionary<int, QuickBuyData>();
}
