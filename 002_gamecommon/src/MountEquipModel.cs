/*
 * Keeps per-slot mount equipment grid data, such as strength level and ghost inlays, received from
 * the server, and sends the dress, undress, strengthen, inlay and compose requests. Init must run
 * first: it registers every response handler, loads the opening level and caches the bag model,
 * which the red-point queries read. The full grid list is requested once the player's own
 * character is created, and later single-grid updates overwrite entries in the same dictionary.
 * The Has/Can queries combine the level gate, config tables keyed by slot and level, and bag item
 * counts into one red-point answer.
 */
using game_common.net_msg;
using ProtoBuf.Net;
using System;
using System.Collections.Generic;
using UnityEngine;

public class MountEquipModel : ModelBase
{
    /// <summary>
    /// Keyed by equip_grid, the 0-based equipment slot. Both the list response and single-grid
    /// updates replace or add entries, so the newest message for a slot wins.
    /// </summary>
    private Dictionary<int, MountEquipGridData> _dicMountEquipGridData = new Dictionary<int, MountEquipGridData>();
    public override void Init()
    {
        base.Init();

        // The grid list request waits until the player's own character exists.
        EventManager.Regist(EventEnum.selfPlayerCreated, OnSelfInit);
        // Every red-point query returns false while the player's level is below this value.
        MountEquipOpenLvl = (int)ConfigManager.GetConfig<ConfigConstconfig>(1805).ConstValue;

        // The red-point checks read _bagModel, so none of them work before Init has run.
        _bagModel = ModelManager.Get<BagModel>();
        MsgRouter.instance.AddMsgListener<MsgRespMountEquipGridList>(OnMsgRespMountEquipGridList);

        MsgRouter.instance.AddMsgListener<MsgResponseMountEquipDress>(OnMsgResponseMountEquipDress);
        MsgRouter.instance.AddMsgListener<MsgResponseMountEquipUnDress>(OnMsgResponseMountEquipUnDress);
        MsgRouter.instance.AddMsgListener<MsgRespMountEquipStrengthHole>(OnMsgRespMountEquipStrengthHole);
        MsgRouter.instance.AddMsgListener<MsgRespMountEquipAttachGhost>(OnMsgRespMountEquipAttachGhost);
        MsgRouter.instance.AddMsgListener<MsgRespUpdateMountEquipGrid>(OnMsgRespUpdateMountEquipGrid);

        MsgRouter.instance.AddMsgListener<MsgResponseMountEquipCompose>(OnMsgResponseMountEquipCompose);
        
    }

    private void OnSelfInit(object obj)
    {
        OnMsgRequestMountEquipGridList();
    }

    /// <param name="composeId">要合成的坐骑装备ID</param>
    /// <param name="list">作为材料的装备list</param>
    public void OnMsgRequestMountEquipCompose(int composeId, List<int> list)
    {
        // Each entry in list is a bag index, and it becomes one ItemPos with bag type 20 and a
        // count of 1. An empty list sends a request with no materials.
        MsgRequestMountEquipCompose msg = new MsgRequestMountEquipCompose();
        msg.compose_id = composeId;
        List<ItemPos> poslist = new List<ItemPos>();

        for (int i = 0; i < list.Count; i++)
        {
            ItemPos pos = new ItemPos();
            pos.bag_type = 20;
            pos.bag_index = list[i];
            pos.item_num = 1;
            poslist.Add(pos);
        }
        msg.cost_equip_list = poslist;
        NetManager.SendMsg(msg);

        
    }

    public void OnMsgRequestMountEquipAttachGhost(uint equipIndex, int gostIndex)
    {
        MsgRequestMountEquipAttachGhost msg = new MsgRequestMountEquipAttachGhost();
        // equipIndex is sent as the equipment slot and gostIndex as the ghost position inside it.
        msg.equip_grid = equipIndex;
        msg.grid_index = gostIndex;
        NetManager.SendMsg(msg);
    }



    public void OnMsgRequestMountEquipStrengthHole(uint index)
    {
        MsgRequestMountEquipStrengthHole msg = new MsgRequestMountEquipStrengthHole();
        msg.equip_grid = index;
        NetManager.SendMsg(msg);
    }

    public void OnMsgRequestMountEquipUnDress(int bagIndex)
    {
        MsgRequestMountEquipUnDress msg = new MsgRequestMountEquipUnDress();
        msg.bag_index = bagIndex;
        NetManager.SendMsg(msg);
    }
    public void OnMsgRequestMountEquipGridList()
    {
        MsgRequestMountEquipGridList msg = new MsgRequestMountEquipGridList();
        NetManager.SendMsg(msg);
    }

    public void OnMsgRequestMountEquipDress(int bagIndex)
    {
        MsgRequestMountEquipDress msg = new MsgRequestMountEquipDress();
        msg.bag_index = bagIndex;
        NetManager.SendMsg(msg);
    }

    void OnMsgResponseMountEquipCompose(Msg m, BaseConnector connector)
    {
        MsgResponseMountEquipCompose msg = m as MsgResponseMountEquipCompose;
        if (msg == null)
        {
            return;
        }
        // Only a result of 1 is passed on as success. Any other value becomes 0.
        int r = msg.result == 1 ? 1 : 0;
        EventManager.Send(EventEnum.EquipComposeUpdate, new EquipComposeInfo { compose_id = msg.compose_id, result = r });
        // Both events are raised whatever the result, so listeners refresh grid data even when
        // composing fails.
        EventManager.Send(EventEnum.OnMountEquipGridDataChange);

    }

    void OnMsgRespUpdateMountEquipGrid(Msg m, BaseConnector connector)
    {
        MsgRespUpdateMountEquipGrid msg = m as MsgRespUpdateMountEquipGrid;
        if (_dicMountEquipGridData.ContainsKey(msg.grid_data.equip_grid))
        {
            _dicMountEquipGridData[msg.grid_data.equip_grid] = msg.grid_data;
        }
        else
        {
            _dicMountEquipGridData.Add(msg.grid_data.equip_grid, msg.grid_data);
        }

        // Listeners are told the grid data changed only after the dictionary has been written.
        EventManager.Send(EventEnum.OnMountEquipGridDataChange);
    }
    void OnMsgRespMountEquipAttachGhost(Msg m, BaseConnector connector)
    {
        MsgRespMountEquipAttachGhost msg = m as MsgRespMountEquipAttachGhost;
        // Only failure is handled here. A successful response triggers nothing in this handler.
        if (msg.result == 0)
        {
            QuickTips.ShowMsg("操作失败！");
        }
    }
    void OnMsgRespMountEquipStrengthHole(Msg m, BaseConnector connector)
    {
        MsgRespMountEquipStrengthHole msg = m as MsgRespMountEquipStrengthHole;
        if (msg.result == 0)
        {
            QuickTips.ShowMsg("操作失败！");
        }
    }

    void OnMsgResponseMountEquipUnDress(Msg m, BaseConnector connector)
    {
        MsgResponseMountEquipUnDress msg = m as MsgResponseMountEquipUnDress;
        // A result of 0 shows the failure tip. Any other value raises OnMountEquipDressOrUnDress.
        if (msg.result == 0)
        {
            QuickTips.ShowMsg("操作失败！");
        }
        else
        {
            EventManager.Send(EventEnum.OnMountEquipDressOrUnDress);
        }
    }

    void OnMsgResponseMountEquipDress(Msg m, BaseConnector connector)
    {
        MsgResponseMountEquipDress msg = m as MsgResponseMountEquipDress;
        if (msg.result == 0)
        {
            QuickTips.ShowMsg("操作失败！");
        }
        else
        {
            EventManager.Send(EventEnum.OnMountEquipDressOrUnDress);
        }
    }

    void OnMsgRespMountEquipGridList(Msg m, BaseConnector connector)
    {
        MsgRespMountEquipGridList msg = m as MsgRespMountEquipGridList;
        // Slots missing from the message keep their old entries, because the dictionary is merged
        // into and never cleared. The event raised here is OnMountEquipGridList, not the
        // grid-change event.
        foreach (var item in msg.gridlist)
        {
            if (_dicMountEquipGridData.ContainsKey(item.equip_grid))
            {
                _dicMountEquipGridData[item.equip_grid] = item;
            }
            else
            {
                _dicMountEquipGridData.Add(item.equip_grid, item);
            }
        }
        EventManager.Send(EventEnum.OnMountEquipGridList);
    }


    public List<MountEquipGridData> GetMountEquipGridData()
    {
        // Returns a new list, so callers can change it without touching the cache.
        List<MountEquipGridData> data = new List<MountEquipGridData>();
        foreach (var item in _dicMountEquipGridData.Values)
        {
            data.Add(item);
        }
        return data;
    }

    /// <summary>
    /// 获取坐骑装备位置上的数据
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    public MountEquipGridData GetMountEquipGridInfo(int index)
    {
        // Returns null when the server has sent no data for that slot.
        MountEquipGridData data = null;
        _dicMountEquipGridData.TryGetValue(index, out data);
        return data;
    }


    /// <summary>
    /// 是否镶嵌
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    public bool IsMountEquipHadEnchanting(int index)
    {
        // Expects grid data to exist for index. Returns true as soon as any ghost has a level
        // above 0.
        MountEquipGridData data = GetMountEquipGridInfo(index);
        foreach (var item in data.ghostlist)
        {
            if (item.lv > 0)
            {
                return true;
            }
        }
        return false;
    }

    public bool IsMountEquipHadStreng(int index)
    {
        MountEquipGridData data = GetMountEquipGridInfo(index);
        return  data.strength_lv > 0;
    }

    public ConfigMountequipstrength GetEquipGridStrengConfig(int equipPart, int strengLv)
    {
        // Part 2 at strength level 5 gives config id 2005. The strength level must stay below 1000
        // to keep parts from overlapping.
        int id = equipPart * 1000 + strengLv;
        ConfigMountequipstrength config = ConfigManager.GetConfig<ConfigMountequipstrength>(id);
        return config;
    }


    public ConfigMountrongzhulevel GetConfigMountrongzhulevel(int itemid, int strengLv)
    {
        // Item 4321 at level 2 gives id 432102. The same item_id * 100 + lv key is built inline in
        // CanMountEquipEnchanting.
        int id = itemid * 100 + strengLv;
        ConfigMountrongzhulevel config = ConfigManager.GetConfig<ConfigMountrongzhulevel>(id);
        return config;
    }

    //装备栏是否有强化
    public bool HasMountEquipCanStreng()
    {
        // Checks the player, the level gate and the grid cache before scanning the slots.
        if (RoleControl.SelfPlayerData == null)
        {
            return false;
        }

        if (RoleControl.SelfPlayerData.level < MountEquipOpenLvl)
        {
            return false;//等级不足
        }

        if (_dicMountEquipGridData == null || _dicMountEquipGridData.Count == 0)
        {
            return false;
        }

        foreach (var item in _dicMountEquipGridData.Values)
        {
            // A slot counts only if an item is actually equipped there and CanEquipStreng allows
            // it.
            if (_bagModel.MountEquip.GetItem(item.equip_grid) != null && CanEquipStreng(item.equip_grid))
            {
                return true;
            }
        }
        return false;

    }


    //个别装备是否能够强化
    public bool CanEquipStreng(int id)
    {
        if (RoleControl.SelfPlayerData == null)
        {
            return false;
        }

        if (RoleControl.SelfPlayerData.level < MountEquipOpenLvl)
        {
            return false;//等级不足
        }

        if (_dicMountEquipGridData == null || _dicMountEquipGridData.Count == 0)
        {
            return false;
        }

        if (!_dicMountEquipGridData.ContainsKey(id))
        {
            return false;
        }

        MountEquipGridData mountEquipData = _dicMountEquipGridData[id];
        // The strength table uses 1-based parts, so slot 0 at level 3 looks up 1003 for the
        // current level and 1004 for the next one. A missing current or next entry, such as at max
        // level, returns false.
        ConfigMountequipstrength Nieutrality = GetEquipGridStrengConfig(id + 1, mountEquipData.strength_lv);
        if (Nieutrality == null)
        {
            return false;
        }
        ConfigMountequipstrength StrengConfig = GetEquipGridStrengConfig(id + 1, mountEquipData.strength_lv + 1);
        if (StrengConfig == null)
        {
            return false;
        }

        // The first value of the first cost row is passed to NumOwn as an item id, and the owned
        // count must reach the second value.
        return BagModel.NumOwn(StrengConfig.Cost[0][0]) >= StrengConfig.Cost[0][1];
        
    }

    //装备栏是否有可镶嵌的装备
    public bool HasMountEquipCanEnchanting()
    {
        if (RoleControl.SelfPlayerData == null)
        {
            return false;
        }

        if (RoleControl.SelfPlayerData.level < MountEquipOpenLvl)
        {
            return false;//等级不足
        }

        if (_dicMountEquipGridData == null || _dicMountEquipGridData.Count == 0)
        {
            return false;
        }

        foreach (var item in _dicMountEquipGridData.Values)
        {
            if (_bagModel.MountEquip.GetItem(item.equip_grid) != null && CanMountEquipEnchanting(item.equip_grid))
            {
                return true;
            }
        }
        return false;
    }

    //装备界面上的个别装备的红点
    public bool CanMountEquipEnchanting(int eId)
    {
        if (RoleControl.SelfPlayerData == null)
        {
            return false;
        }
        if (RoleControl.SelfPlayerData.level < MountEquipOpenLvl)
        {
            return false;//等级不足
        }

        if (_dicMountEquipGridData == null || _dicMountEquipGridData.Count == 0)
        {
            return false;
        }
        if (!_dicMountEquipGridData.ContainsKey(eId))
        {
            return false;
        }
        MountEquipGridData gridData =  _dicMountEquipGridData[eId];

        // The inlay config is keyed by slot + 1, and its ItemList holds the ghost items allowed in
        // that slot.
        ConfigMountequipinlay config = ConfigManager.GetConfig<ConfigMountequipinlay>(gridData.equip_grid + 1);
        if(gridData.ghostlist.Count < config.ItemList.Count)
        {
            // Adds a level-0 ghost for every configured item that the server list lacks. This
            // changes the cached grid data itself, so later reads such as
            // IsMountEquipHadEnchanting also see these entries.
            for (int i = 0; i < config.ItemList.Count; i++)
            {
                if (!IsContains(gridData.ghostlist, config.ItemList[i]))
                {
                    MountEquipGridGhost ghost = new MountEquipGridGhost();
                    ghost.lv = 0;
                    ghost.item_id = config.ItemList[i];
                    // index records the item's position in the config ItemList.
                    ghost.index = i;
                    gridData.ghostlist.Add(ghost);
                }
            }
        }


        foreach (var item in gridData.ghostlist)
        {
            // A ghost with item 4321 at level 0 is checked with key 432100.
            if(CanMountEquipGhostEnchanting(item.item_id * 100 + item.lv))
            {
                return true;
            }
        }
        return false;
    }

    private bool IsContains(List<MountEquipGridGhost> list, int itemid)
    {
        // Linear search by item_id. The ghost list is per slot, so it stays short.
        foreach (var item in list)
        {
            if (item.item_id == itemid)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 装备就是强化的材料，是否满足其他的装备镶嵌
    /// </summary>
    /// <param name="eId"></param>
    /// <returns></returns>
    public bool CanMountEquipGhostEnchanting(int eId)
    {
        if (RoleControl.SelfPlayerData == null)
        {
            return false;
        }

        if (RoleControl.SelfPlayerData.level < MountEquipOpenLvl)
        {
            return false;//等级不足
        }

        ConfigMountrongzhulevel config = ConfigManager.GetConfig<ConfigMountrongzhulevel>(eId);

        // Upgradability is decided by the next-level row, eId + 1. If that row is missing the
        // ghost is at its last level and the answer is false.
        ConfigMountrongzhulevel nextconfig = ConfigManager.GetConfig<ConfigMountrongzhulevel>(eId + 1);
        if (nextconfig == null)
        {
            return false;
        }
        int numberinpack = BagModel.NumOwn(nextconfig.ItemId);

        int consume = nextconfig.Cost;

        // Compares the bag count of the next level's ItemId with its Cost.
        return numberinpack >= consume;


    }


    /// <summary>
    /// 是否有更好的装备
    /// </summary>
    public bool HasBetterMountEquip()
    {
        if (RoleControl.SelfPlayerData == null)
        {
            return false;
        }
        if (RoleControl.SelfPlayerData.level < MountEquipOpenLvl)
        {
            return false;//等级不足
        }

        if (_bagModel.MountEquipPack == null || _bagModel.MountEquipPack.AllItems.Count == 0)
        {
            return false;
        }

        ConfigItemmountequip config;
        ItemEquipInfo equipInfo;
        foreach (var item in _bagModel.MountEquipPack.AllItems)
        {
            config = item.template as ConfigItemmountequip;
            // An item qualifies if its required tier is below the mount's section, or equal to it
            // with a required star at or below the mount's star. With section 3, star 2: (2,9) and
            // (3,1) qualify, but (3,3) does not.
            if (config.DressCondition[0] < RoleControl.SelfPlayerData.mount_sync_data.section
                || (config.DressCondition[0] == RoleControl.SelfPlayerData.mount_sync_data.section
                    && config.DressCondition[1] <= RoleControl.SelfPlayerData.mount_sync_data.star))//品阶和 星级匹配
            {
                // PartType is 1-based, and subtracting 1 gives the 0-based slot in the MountEquip
                // room.
                equipInfo = _bagModel.MountEquip.GetItem(config.PartType - 1) as ItemEquipInfo;
                if (equipInfo == null)
                {
                    // Any qualifying item counts as better when its slot is empty. Otherwise its
                    // EquipScore must be strictly higher than the equipped item's.
                    return true;
                }
                else
                {
                    if (config.EquipScore > ((ConfigItemmountequip)equipInfo.template).EquipScore)
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }
    public  List<ItemInfo> GetPackMountEquipEnchantingList(int equipPart, int index)
    {
        // Reads the inlay config for part + 1. A part of -1 then returns an empty list, and any
        // other part lists the room-1 items whose template matches config.ItemList[index].
        ConfigMountequipinlay config = ConfigManager.GetConfig<ConfigMountequipinlay>(equipPart + 1);
        List<ItemInfo> list = new List<ItemInfo>();
        if (equipPart == -1)
        {
            return list;
        }
        ItemRoom room = ModelManager.Get<BagModel>().GetRoom(1);
        List<ItemInfo> itemlist = room.AllItems;
        for (int i = 0; i < itemlist.Count; i++)
        {
            if (itemlist[i].templateId == config.ItemList[index])
            {
                list.Add(itemlist[i]);
            }
        }

        return list;
    }

    public int MountEquipOpenLvl;

    /// <summary>
    /// Static, so the selected part is shared across all instances.
    /// </summary>
    public static int Select_Mount_Equip_Enchanting_Part;

    public static int Select_Mount_Equip_Streng_Part;

    BagModel _bagModel;

    public bool GetIsShowRedPoint()
    {
        // The checks run in this order and stop at the first true.
        return HasMountEquipCanStreng() || HasBetterMountEquip() || HasMountEquipCanEnchanting();
    }
}
