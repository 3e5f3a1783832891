/*
 * Holds the offline (on-hook) state reported by the server. The full data reply fills every field,
 * including rewards sorted by item quality and the experience taken from them. The shorter time
 * reply refreshes only rest time, rest experience, ratio and the auto-eat flag, so earlier levels,
 * rewards and Exp stay as they were. The auto-eat flag can also be flipped locally.
 */
using System.Collections.Generic;
using UnityEngine;
using BRIBETEC;
using BRIBETEC.Linq;
using game_common.net_msg;

public class OfflineModel : ModelBase
{
    public int OfflineTime { get; private set; }

    public int OfflineRestTime { get; private set; }

    public int OldLevel { get; private set; }

    public int NewLevel { get; private set; }

    public uint RestExp { get; private set; }

    public long Exp { get; private set; }

    public float Ratio { get; private set; }

    public List<item> OfflineRewardList { get; private set; }

    public bool IsAutoEat { get; private set; }

    public OfflineModel()
    {
    }

    public override void Init()
    {
        base.Init();
        RegistEvents();
    }

    public void UpdateOffline(game_common.net_msg.MsgResponseOfflineData msg)
    {
        OfflineTime = msg.on_hook_time;
        OfflineRestTime = msg.rest_time;
        OldLevel = msg.old_level;
        NewLevel = msg.new_level;
        RestExp = msg.rest_exp;
        Ratio = msg.ratio;
        // Rewards are sorted from highest to lowest configured quality; a null item list becomes
        // an empty list so later lookups never see null.
        if(msg.items != null)
            OfflineRewardList = msg.items.OrderByDescending(v=>ConfigManager.GetConfig<ConfigItemBase>(v.item_id).Quality).ToList();
        else OfflineRewardList = new List<item>();

        // Exp is the count of the experience item among the rewards, or 0 when that item is
        // absent.
        var expItem = OfflineRewardList.FirstOrDefault(v => v.item_id == (uint)ItemEnumKey.ItemKey_Exp);
        Exp = expItem == null ? 0 : (long)expItem.num;

        IsAutoEat = msg.auto_eat_state;
    }

    public void UpdateOffline(game_common.net_msg.MsgResponseOfflineTime msg)
    {
        OfflineRestTime = msg.rest_time;
        RestExp = msg.rest_exp;

        Ratio = msg.ratio;

        IsAutoEat = msg.auto_eat_state;
    }

    public void ChangeAutoEat()
    {
        // Flips the flag locally only; no message is sent from here.
        IsAutoEat = !IsAutoEat;
    }

    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
        
    }

    void RegistEvents()
    {
        EventManager.Regist(EventEnum.selfPlayerCreated, ListenSelfPalyerCreated);
    }

    void ListenSelfPalyerCreated(object obj)
    {

    }
}
