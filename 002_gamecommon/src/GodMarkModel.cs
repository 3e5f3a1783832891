/*
 * Reads suit and constant configuration, counts equipped items per suit, and exchanges compose,
 * decompose, dress, undress and split messages with the server. Init must run first so the three
 * response listeners are attached. The compose reply becomes an EquipComposeUpdate event, while
 * dress and undress replies only show a tip. Suit lookups share a lazily built cache keyed by suit
 * id. The level gate uses a lazily read limit that IsOpenFromServer also relies on.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ProtoBuf.Net;
using game_common.net_msg;
using BRIBETEC.Linq;

public class GodMarkModel : ModelBase
{
    /// <summary>
    /// Required level, read from constant config on the first IsOpen call; 0 means not yet loaded.
    /// </summary>
    private int _limitLevel;
    /// <summary>
    /// Every suit config row grouped by SuitId, filled once by GetSuitBaseDatas.
    /// </summary>
    Dictionary<int, List<ConfigGodmarksuit>> _suitBaseDataDic = new Dictionary<int, List<ConfigGodmarksuit>>();

    public GodMarkModel()
    {
    }
    
    public override void Init()
    {
        base.Init();
        MsgRouter.instance.AddMsgListener<MsgResponseComposeShenYin>(OnResponseComposeShenYin);
        MsgRouter.instance.AddMsgListener<MsgResponseShenyinDress>(OnResponseShenyinDress);
        MsgRouter.instance.AddMsgListener<MsgResponseShenyinUnDress>(OnResponseShenyinUnDress);
    }

    public override void ClearOnChangeRole()
    {
    }


    public List<ConfigGodmarksuit> GetSuitBaseDatas(int suitId)
    {
        // The cache is built only while empty, so a config table with no rows is rescanned on
        // every call.
        if(_suitBaseDataDic.Count == 0)
        {
            List<ConfigBase> suitBaseConfigList = ConfigManager.GetConfigs<ConfigGodmarksuit>();
            for (int i = 0; i < suitBaseConfigList.Count; i++)
            {
                ConfigGodmarksuit config = suitBaseConfigList[i] as ConfigGodmarksuit;
                if(!_suitBaseDataDic.ContainsKey(config.SuitId))
                {
                    List<ConfigGodmarksuit> dataList = new List<ConfigGodmarksuit>() { config };
                    _suitBaseDataDic.Add(config.SuitId, dataList);
                }
                else
                {
                    _suitBaseDataDic[config.SuitId].Add(config);
                }
            }
        }
        // A suitId with no rows throws KeyNotFoundException; the cached list itself is returned,
        // so changes to it persist.
        return _suitBaseDataDic[suitId];
    }

    public Dictionary<int, List<List<int>>> GetSuitInfo(int suitId)
    {
        List<ConfigGodmarksuit> suitBaseConfigList = GetSuitBaseDatas(suitId);
        Dictionary<int, List<List<int>>> dataDic = new Dictionary<int, List<List<int>>>();
        for (int i = 0; i < suitBaseConfigList.Count; i++)
        {
            ConfigGodmarksuit config = suitBaseConfigList[i];
            // Maps each piece count to that row's attribute lists; two rows with the same SuitNum
            // make Add throw.
            dataDic.Add(config.SuitNum, config.Attributes);
        }
        return dataDic;
    }

    public int GetBodySuitNumBySuitId(int suitId)
    {
        int bodySuitNum = 0;
        // Scans equip slots 0 to 9, skipping empty ones; e.g. three equipped items of suit 5 give
        // 3.
        for (int slot = 0; slot < 10; slot++)
        {
            ItemInfo EquippedItem = ModelManager.Get<BagModel>().GodMarkEquip.GetItem(slot);
            if (EquippedItem != null)
            {
                var config = (EquippedItem.template as ConfigItemgodmark);
                if (config.GodMarkSuitId == suitId)
                    bodySuitNum++;
            }
        }
        return bodySuitNum;
    }

    public string GetSuitNameBySuitId(int suitId)
    {
        // The row id is built from the suit id, e.g. suitId 7 reads row 702;
        // GetSuitBaseDataBySuitId uses the same id.
        int tempId = suitId * 100 + 2;
        ConfigGodmarksuit config = ConfigManager.GetConfig<ConfigGodmarksuit>(tempId);
        return config.Name;
    }

    public ConfigGodmarksuit GetSuitBaseDataBySuitId(int suitId)
    {
        int tempId = suitId * 100 + 2;
        ConfigGodmarksuit config = ConfigManager.GetConfig<ConfigGodmarksuit>(tempId);
        return config;
    }

    public void RequestDecomposeShenYin(List<int> slotList)
    {
        MsgRequestDecomposeShenYin msgRequestDecomposeEquip = new MsgRequestDecomposeShenYin();

        List<ShenYinDecomposeGrid> composeGrids = new List<ShenYinDecomposeGrid>();
        for (int i = 0; i < slotList.Count; i++)
        {
            ShenYinDecomposeGrid temp = new ShenYinDecomposeGrid();
            temp.grid_index = slotList[i];
            ItemInfo itemInfo = ModelManager.Get<BagModel>().GodMarkPack.GetItem(slotList[i]);
            // Every listed pack slot must hold an item, and its whole stack count is sent as the
            // amount.
            temp.num = itemInfo.count;
            composeGrids.Add(temp);
        }

        msgRequestDecomposeEquip.decompose_grids = composeGrids;

        NetManager.SendMsg(msgRequestDecomposeEquip);
    }

    public void RequestComposeShenYin(int composeId,List<int> slotList)
    {

        MsgRequestComposeShenYin msgRequestComposeEquip = new MsgRequestComposeShenYin();
        msgRequestComposeEquip.compose_id = composeId;

        // The caller's list is sent as given, not copied.
        msgRequestComposeEquip.grid_list = slotList;

        NetManager.SendMsg(msgRequestComposeEquip);
    }
    public void OnResponseComposeShenYin(Msg msg, BaseConnector connector)
    {
        MsgResponseComposeShenYin msgResponseComposeEquip = msg as MsgResponseComposeShenYin;
        if (msgResponseComposeEquip == null)
        {
            return;
        }  
        // Server result 0 is reported to listeners as 1, and any other value as 0.
        int result = msgResponseComposeEquip.result == 0 ? 1 : 0;
        EventManager.Send(EventEnum.EquipComposeUpdate, new EquipComposeInfo() {compose_id = msgResponseComposeEquip.compose_id ,result = result });
    }
    public void RequestShenyinDress(int bag_index)
    {
        NetManager.SendMsg(new MsgRequestShenyinDress() { bag_index = bag_index});
    }
    public void OnResponseShenyinDress(Msg msg, BaseConnector connector)
    {
        MsgResponseShenyinDress res = msg as MsgResponseShenyinDress;
        // Only a zero result shows the tip; other results and messages of another type are
        // ignored.
        if(res!=null && res.result == 0)
        {
            QuickTips.ShowMsg("穿戴成功");          
        }
    }
    public void RequestShenyinUnDress(int bag_index)
    {

        NetManager.SendMsg(new MsgRequestShenyinUnDress() { bag_index = bag_index });
    }
    public void OnResponseShenyinUnDress(Msg msg, BaseConnector connector)
    {
        MsgResponseShenyinUnDress res = msg as MsgResponseShenyinUnDress;
        if (res != null && res.result == 0)
        {
            QuickTips.ShowMsg("脱下成功");
        }
    }
    public void RequestSplitShenyin(int slot)
    {
        NetManager.SendMsg(new MsgRequestSplitShenyin() { grid_index = slot});
    }
    public ShenYinData GetShenYinSynamicData()
    {
        // Returns null if the role, base data, sync data or player is missing.
        if(RoleControl.MainRole!=null)
        if (RoleControl.MainRole.RoleBaseData != null && RoleControl.MainRole.RoleBaseData.SyncData != null && RoleControl.MainRole.RoleBaseData.SyncData.player!=null)  
            return RoleControl.MainRole.RoleBaseData.SyncData.player.shenyin_data;
        return null;
    }

    public bool IsOpen()
    {
        // With no self data the level counts as 0.
        int selfLevel = RoleControl.SelfData!=null?RoleControl.SelfData._level:0;
        if(_limitLevel == 0)
        {
            // Read only while _limitLevel is 0, so a configured value of 0 repeats this read on
            // every call.
            ConfigConstconfig config = ConfigManager.GetConfig<ConfigConstconfig>(28001);
            _limitLevel = (int)config.ConstValue;
        }
        return selfLevel>= _limitLevel;
    }

    public bool IsOpenFromServer()
    {
        bool isOpen = false;
        if (IsOpen())
        {
            ShenYinData syDData = GetShenYinSynamicData();
            if (syDData !=null)
            {
                // A server open_state of 1 opens it directly; otherwise the world-level check
                // below decides.
                isOpen = syDData.open_state == 1;
                if(!isOpen)
                {
                    // Needs at most 8 entries, all with world_lv at or above the limit IsOpen just
                    // loaded; an empty list passes, since All returns true for no elements.
                    isOpen = ModelManager.Get<NationWarModel>().CityHelper.ServerWorldLevelList.Count <= 8 &&
                        ModelManager.Get<NationWarModel>().CityHelper.ServerWorldLevelList.All(v => v.world_lv >= _limitLevel);
                }
            }
        }
        return isOpen;
    }
}
