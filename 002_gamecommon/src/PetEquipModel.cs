/*
 * Client model for pet equipment slots, called grids. It sends dress, undress, strengthen, inlay
 * and compose requests, and keeps per-grid server data in a dictionary keyed by equip_grid. Grid
 * data arrives as a full list, requested once the self player is created, and as single-grid
 * updates; both overwrite entries and raise events for the UI. The query methods combine this grid
 * data with the bag model and config tables to decide whether any slot can be strengthened or
 * inlaid, or whether a better item waits in the pack. GetIsShowRedPoint merges those three
 * answers, and Init must run before any query because it caches the open level and both models.
 */
using game_common.net_msg;
using ProtoBuf.Net;
using System.Collections.Generic;
//宠物装备数据模型
public class PetEquipModel : ModelBase
{
    /// <summary>
    /// 宠物装备开放等级
    /// </summary>
    public int PetEquipOpenLvl;
    /// <summary>
    /// Keyed by the grid index equip_grid. Entries are added or replaced by server messages and are
    /// never removed in this class.
    /// </summary>
    private Dictionary<int, PetEquipGridData> _dicPetEquipGridData = new Dictionary<int, PetEquipGridData>();
    private BagModel _bagModel;
    private PetNewLogicMain _petModel;
    public override void Init()
    {
        base.Init();
        // The grid list is requested only after the self player exists. The open level is read
        // from constant config 856.
        EventManager.Regist(EventEnum.selfPlayerCreated, OnSelfInit);
        PetEquipOpenLvl = (int)ConfigManager.GetConfig<ConfigConstconfig>(856).ConstValue;
        _bagModel = ModelManager.Get<BagModel>();
        _petModel = ModelManager.Get<PetNewLogicMain>();

        MsgRouter.instance.AddMsgListener<MsgRespPetEquipGridList>(OnMsgRespPetEquipGridList);
        MsgRouter.instance.AddMsgListener<MsgResponsePetEquipDress>(OnMsgResponsePetEquipDress);
        MsgRouter.instance.AddMsgListener<MsgResponsePetEquipUnDress>(OnMsgResponsePetEquipUnDress);
        MsgRouter.instance.AddMsgListener<MsgRespPetEquipStrengthHole>(OnMsgRespPetEquipStrengthHole);
        MsgRouter.instance.AddMsgListener<MsgRespPetEquipAttachGhost>(OnMsgRespPetEquipAttachGhost);
        MsgRouter.instance.AddMsgListener<MsgRespUpdatePetEquipGrid>(OnMsgRespUpdatePetEquipGrid);
        MsgRouter.instance.AddMsgListener<MsgResponsePetEquipCompose>(OnMsgResponsePetEquipCompose);
    }

    private void OnSelfInit(object obj)
    {
        OnMsgRequestPetEquipGridList();
    }

    /// <summary>
    /// 合成请求
    /// </summary>
    /// <param name="composeId">想要合成的物品id</param>
    /// <param name="list">已经拥有的物品背包索引list</param>
    public void OnMsgRequestPetEquipCompose(int composeId, List<int> list)
    {
        // Each listed bag index becomes an ItemPos in bag type 18 with count 1, so an index listed
        // twice is sent as two entries.
        MsgRequestPetEquipCompose msg = new MsgRequestPetEquipCompose();
        msg.compose_id = composeId;
        List<ItemPos> listPos = new List<ItemPos>();
        for (int i = 0; i < list.Count; i++)
        {
            ItemPos pos = new ItemPos();
            pos.bag_type = 18;
            pos.bag_index = list[i];
            pos.item_num = 1;
            listPos.Add(pos);
        }
        msg.cost_equip_list = listPos;

        NetManager.SendMsg(msg);
    }
    /// <summary>
    /// 请求镶嵌
    /// </summary>
    public void OnMsgRequestPetEquipAttachGhost(uint equipIndex, int gostIndex)
    {
        MsgRequestPetEquipAttachGhost msg = new MsgRequestPetEquipAttachGhost();
        msg.equip_grid = equipIndex;
        msg.grid_index = gostIndex; 
        NetManager.SendMsg(msg);
    }
    /// <summary>
    /// 请求强化
    /// </summary>
    public void OnMsgRequestPetEquipStrengthHole(uint index)
    {
        MsgRequestPetEquipStrengthHole msg = new MsgRequestPetEquipStrengthHole();
        msg.equip_grid = index;
        NetManager.SendMsg(msg);
    }
    /// <summary>
    /// 请求卸下
    /// </summary>
    public void OnMsgRequestPetEquipUnDress(int bagIndex)
    {
        MsgRequestPetEquipUnDress msg = new MsgRequestPetEquipUnDress();
        msg.bag_index = bagIndex;
        NetManager.SendMsg(msg);
    }
    /// <summary>
    /// 请求格子信息
    /// </summary>
    public void OnMsgRequestPetEquipGridList()
    {
        MsgRequestPetEquipGridList msg = new MsgRequestPetEquipGridList();
        NetManager.SendMsg(msg);
    }
    /// <summary>
    /// 请求装备
    /// </summary>
    /// <param name="bagIndex">装备的背包索引</param>
    public void OnMsgRequestPetEquipDress(int bagIndex)
    {
        MsgRequestPetEquipDress msg = new MsgRequestPetEquipDress();
        msg.bag_index = bagIndex;
        NetManager.SendMsg(msg);
    }
    #region 返回
    /// <summary>
    /// A result of 1 is passed on as 1 and any other value as 0 in EquipComposeUpdate.
    /// OnPetEquipGridDataChange is raised in both cases.
    /// </summary>
    private void OnMsgResponsePetEquipCompose(Msg m, BaseConnector connector)
    {
        MsgResponsePetEquipCompose receivedMsg = m as MsgResponsePetEquipCompose;
        if (null == receivedMsg)
        {
            return;
        }
        int index = (receivedMsg.result == 1) ? 1 : 0;
        EquipComposeInfo info = new EquipComposeInfo();
        info.compose_id = receivedMsg.compose_id;
        info.result = index;
        EventManager.Send(EventEnum.EquipComposeUpdate, info);
        EventManager.Send(EventEnum.OnPetEquipGridDataChange);
    }
    /// <summary>
    /// Adds or replaces only the grid in the message; all other grids stay as they were.
    /// </summary>
    private void OnMsgRespUpdatePetEquipGrid(Msg m, BaseConnector connector)
    {
        MsgRespUpdatePetEquipGrid receivedMsg = m as MsgRespUpdatePetEquipGrid;
        if (_dicPetEquipGridData.ContainsKey(receivedMsg.grid_data.equip_grid))
        {
            _dicPetEquipGridData[receivedMsg.grid_data.equip_grid] = receivedMsg.grid_data;
        }
        else
        {
            _dicPetEquipGridData.Add(receivedMsg.grid_data.equip_grid, receivedMsg.grid_data);
        }
        EventManager.Send(EventEnum.OnPetEquipGridDataChange);
    }
    private void OnMsgRespPetEquipAttachGhost(Msg m, BaseConnector connector)
    {
        MsgRespPetEquipAttachGhost receivedMsg = m as MsgRespPetEquipAttachGhost;
        // A result of 0 only shows a failure tip; any other result hides the enchanting upgrade
        // window.
        if (receivedMsg.result == 0)
        {
            QuickTips.ShowMsg("操作失败！");
            return;
        }

        WndPetNewEquipEnchantingUpgrade panel = UIManager.Instance.GetWndIntance<WndPetNewEquipEnchantingUpgrade>();
        panel.IsVisible = false;    //关闭界面
    }
    private void OnMsgRespPetEquipStrengthHole(Msg m, BaseConnector connector)
    {
        MsgRespPetEquipStrengthHole receivedMsg = m as MsgRespPetEquipStrengthHole;
        // Only failure is handled; a successful reply does nothing here.
        if (receivedMsg.result == 0)
        {
            QuickTips.ShowMsg("操作失败！");
            return;
        }

    }
    private void OnMsgResponsePetEquipUnDress(Msg m, BaseConnector connector)
    {
        MsgResponsePetEquipUnDress receivedMsg = m as MsgResponsePetEquipUnDress;
        if (receivedMsg.result == 0)
        {
            QuickTips.ShowMsg("操作失败！");
            return;
        }
        EventManager.Send(EventEnum.OnPetEquipDressOrUnDress);
    }

    private void OnMsgResponsePetEquipDress(Msg m, BaseConnector connector)
    {
        MsgResponsePetEquipDress receivedMsg = m as MsgResponsePetEquipDress;
        if (receivedMsg.result == 0)
        {
            QuickTips.ShowMsg("操作失败！");
            return;
        }
        EventManager.Send(EventEnum.OnPetEquipDressOrUnDress);
    }
    private void OnMsgRespPetEquipGridList(Msg m, BaseConnector connector)
    {
        MsgRespPetEquipGridList receivedMsg = m as MsgRespPetEquipGridList;
                                          
        // Grids in the list replace or add entries, and grids missing from the list keep their old
        // data. OnPetEquipGridList is raised once, after all entries are merged.
        foreach (var item in receivedMsg.gridlist)
        {

            if (_dicPetEquipGridData.ContainsKey(item.equip_grid))
            {
                _dicPetEquipGridData[item.equip_grid] = item;
            }
            else
            {
                _dicPetEquipGridData.Add(item.equip_grid, item);
            }
        }
        EventManager.Send(EventEnum.OnPetEquipGridList);
    }
    #endregion

    /// <summary>
    /// 获取所有装备格子数据模型
    /// </summary>
    public List<PetEquipGridData> GetPetEquipGridData()
    {
        // Returns a new list each call, so changing the list leaves the dictionary alone, but the
        // grid objects in it are the same instances.
        List<PetEquipGridData> petEquipGridDataList = new List<PetEquipGridData>();
        foreach (var item in _dicPetEquipGridData.Values)
        {
            petEquipGridDataList.Add(item);
        }
        return petEquipGridDataList;
    }
    /// <summary>
    /// 根据下标索引获取装备格子数据
    /// </summary>
    public PetEquipGridData GetPetEquipGridInfo(int index)
    {
        // Returns null when no data for that grid has been received.
        PetEquipGridData petEquipGridData = null;

        _dicPetEquipGridData.TryGetValue(index, out petEquipGridData);
        return petEquipGridData;
    }
    /// <summary>
    /// 是否有附灵
    /// </summary>
    public bool IsPetEquipHadEnchanting(int index)
    {
        PetEquipGridData gridModel = GetPetEquipGridInfo(index);
        foreach (var item in gridModel.ghostlist)
        {
            if (item.lv > 0)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// 是否有强化
    /// </summary>
    public bool IsPetEquipHadStreng(int index)
    {
        PetEquipGridData gridModel = GetPetEquipGridInfo(index);
        if (gridModel.strength_lv > 0)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// 根据 equip_id(部位id）+1 和装备等级获取宠物装备配置
    /// </summary>
    public ConfigPetequipstrength GetEquipGridStrengConfig(int equipPart, int strengLv)
    {
        // The key packs part and level together: part 3 at level 7 gives 3007. Callers pass the
        // grid index plus 1 as the part.
        int key = equipPart * 1000 + strengLv;
        ConfigPetequipstrength config = ConfigManager.GetConfig<ConfigPetequipstrength>(key);
        return config;
    }
    /// <summary>
    /// 根据宝石类型和镶嵌等级得到镶嵌下一级配置表
    /// </summary>
    public ConfigPetcuilinglevel GetConfigPetcuilinglevel(int itemid, int strengLv)
    {
        // The key is itemid * 100 + level, for example item 25 at level 4 gives 2504. Levels must
        // stay below 100 to remain inside that item's keys.
        int key = itemid * 100 + strengLv;
        ConfigPetcuilinglevel config = ConfigManager.GetConfig<ConfigPetcuilinglevel>(key);
        return config;
    }
    /// <summary>
    /// 是否有装备格子可以强化
    /// </summary>
    public bool HasPetEquipCanStreng()
    {
        if (null == RoleControl.SelfPlayerData)
        {
            return false;
        }
        if (RoleControl.SelfPlayerData.level < PetEquipOpenLvl)
        {
            return false;
        }
        if (null == _dicPetEquipGridData || _dicPetEquipGridData.Count == 0)
        {
            return false;
        }
        foreach (var item in _dicPetEquipGridData.Values)
        {
            // A grid counts only when the equipped room holds an item at that grid index and
            // CanEquipStreng agrees for it.
            if (null != _bagModel.PetEquip.GetItem(item.equip_grid) && CanEquipStreng(item.equip_grid))
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// 是否可以对装备进行强化
    /// </summary>
    public bool CanEquipStreng(int id)
    {
        if (RoleControl.SelfPlayerData == null)
        {
            return false;
        }
        if (RoleControl.SelfPlayerData.level < PetEquipOpenLvl)
        {
            return false;
        }
        if ((null == _dicPetEquipGridData) || (_dicPetEquipGridData.Count == 0))
        {
            return false;
        }
        if (!_dicPetEquipGridData.ContainsKey(id))
        {
            return false;
        }
        // Grid 0 maps to part 1, so with strength_lv 4 the current key is 1004 and the next is
        // 1005. A missing current or next config gives false. Only the first cost entry is
        // checked: the owned count of item Cost[0][0] must reach Cost[0][1].
        PetEquipGridData gridModel = _dicPetEquipGridData[id];
        //当前强化等级
        ConfigPetequipstrength config = GetEquipGridStrengConfig(id + 1, gridModel.strength_lv);
        if (null == config)
        {
            return false;
        }
        //下一级别强化等级
        ConfigPetequipstrength config2 = GetEquipGridStrengConfig(id + 1, gridModel.strength_lv + 1);
        if (null == config2)
        {
            return false;
        }
        return BagModel.NumOwn(config2.Cost[0][0], true) >= config2.Cost[0][1];
    }

    /// <summary>
    /// 判断是否可以镶嵌宝石
    /// </summary>
    public bool HasPetEquipCanEnchanting()
    {
        if (null == RoleControl.SelfPlayerData)
        {
            return false;
        }
        if (RoleControl.SelfPlayerData.level < PetEquipOpenLvl)
        {
            return false;
        }
        if (null == _dicPetEquipGridData || _dicPetEquipGridData.Count == 0)
        {
            return false;
        }
        foreach (var item in _dicPetEquipGridData.Values)
        {
            if (null != _bagModel.PetEquip.GetItem(item.equip_grid) && CanPetEquipEnchanting(item.equip_grid))
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// 判断按格子颗粒是否可以镶嵌
    /// </summary>
    public bool CanPetEquipEnchanting(int eId)
    {
        if (null == RoleControl.SelfPlayerData)
        {
            return false;
        }
        if (RoleControl.SelfPlayerData.level < PetEquipOpenLvl)
        {
            return false;
        }
        if ((null == _dicPetEquipGridData) || (_dicPetEquipGridData.Count == 0) || !_dicPetEquipGridData.ContainsKey(eId))
        {
            return false;
        }
        //从镶嵌孔数据里面得到是否可以镶嵌
        PetEquipGridData model = _dicPetEquipGridData[eId];
        // The inlay config key is the grid index plus 1. When ghostlist has fewer entries than the
        // config's ItemList, each config item not yet present is added to the stored grid data at
        // level 0, with its config position as index. This check therefore changes the model's
        // ghostlist.
        ConfigPetequipinlay config = ConfigManager.GetConfig<ConfigPetequipinlay>(model.equip_grid + 1);
        if (model.ghostlist.Count < config.ItemList.Count)
        {
            for (int i = 0; i < config.ItemList.Count; i++)
            {
                if (!IsContains(model.ghostlist, config.ItemList[i]))
                {
                    PetEquipGridGhost gostModel = new PetEquipGridGhost();
                    gostModel.lv = 0;
                    gostModel.item_id = config.ItemList[i];
                    gostModel.index = i;
                    model.ghostlist.Add(gostModel);
                }
            }
        }
        foreach (var item in model.ghostlist)//表里所有的Id
        {
            // Each ghost is encoded as item_id * 100 + lv, so item 12 at level 3 gives 1203, and
            // the next-level lookup then uses 1204.
            if (CanPetEquipGhostEnchanting(item.item_id * 100 + item.lv))    //如果有一个可以镶嵌
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// 判断集合中是否包含
    /// </summary>
    private bool IsContains(List<PetEquipGridGhost> list, int itemid)
    {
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
    /// 判断镶嵌等级是否可以镶嵌
    /// </summary>
    public bool CanPetEquipGhostEnchanting(int eId)
    {
        if (null == RoleControl.SelfPlayerData)
        {
            return false;
        }
        if (RoleControl.SelfPlayerData.level < PetEquipOpenLvl)
        {
            return false;
        }
        //下一级镶嵌配置
        ConfigPetcuilinglevel nextconfig = ConfigManager.GetConfig<ConfigPetcuilinglevel>(eId + 1);
        if (null == nextconfig)
        {
            return false;
        }
        
        //背包里的物品
        int Num=BagModel.NumOwn(nextconfig.ItemId,true,0);
        int CCost = nextconfig.Cost;
        return Num >= CCost;
    }

    /// <summary>
    /// 是否有更好的装备
    /// </summary>
    public bool HasBetterPetEquip()
    {
        if (null == RoleControl.SelfPlayerData)
        {
            return false;
        }
        if (RoleControl.SelfPlayerData.level < PetEquipOpenLvl)
        {
            return false;
        }

        if (null == _bagModel.PetEquipPack || _bagModel.PetEquipPack.AllItems.Count == 0)
        {
            return false;
        }
        foreach (var item in _bagModel.PetEquipPack.AllItems)
        {
            // An item qualifies when its DressCondition section is below the pet's section, or
            // equal with a star requirement no higher than the pet's star. With the pet at section
            // 2 star 3, (1,9) and (2,3) pass while (2,4) fails. A qualifying item is better if its
            // slot, PartType - 1 in the equipped room, is empty or holds a lower EquipScore.
            ConfigItempetequip packEquip = item.template as ConfigItempetequip;
            // 穿戴条件(穿戴阶数，预留)
            if (packEquip.DressCondition[0] < _petModel.petInfo.section ||
                    (packEquip.DressCondition[0] == _petModel.petInfo.section && packEquip.DressCondition[1] <= _petModel.petInfo.star))
            {
                ItemEquipInfo e = _bagModel.PetEquip.GetItem(packEquip.PartType - 1) as ItemEquipInfo;
                if (null == e)
                {
                    return true;
                }
                else if (packEquip.EquipScore > (e.template as ConfigItempetequip).EquipScore)
                {
                    return true;
                }
            }
        }
        return false;
    }
    /// <summary>
    /// 镶嵌之前的准备
    /// </summary>
    /// <param name="equipPart">该格子的id 从0开始</param>
    /// <param name="index">第几个宝石</param>
    public List<ItemInfo> GetPackPetEquipEnchantingList(int equipPart, int index)
    {
        // equipPart is the zero-based grid; the inlay config key is equipPart + 1, and index picks
        // an entry of its ItemList. The method scans the general bag room and returns, in room
        // order, every item whose template ID equals that entry. An equipPart of -1 returns an
        // empty list.
        ConfigPetequipinlay equipInlay = ConfigManager.GetConfig<ConfigPetequipinlay>(equipPart + 1);
        List<ItemInfo> list = new List<ItemInfo>();
        if (equipPart == -1)
        {
            return list;
        }
        ItemRoom room = ModelManager.Get<BagModel>().GetRoom(ModelConst.Room_Type_Bag);
        List<ItemInfo> petItems = room.AllItems;
        for (int i = 0; i < petItems.Count; i++)
        {
            if (petItems[i].templateId == equipInlay.ItemList[index])
            {
                list.Add(petItems[i]);
            }
        }
        return list;
    }
    /// <summary>
    /// 是否需要显示红点，如果可以强化消耗
    /// </summary>
    public bool GetIsShowRedPoint()
    {
        // Evaluated in order: strengthen, better equipment, then inlay. The inlay check, which can
        // fill grid ghostlists, runs only when the first two are false.
        return HasPetEquipCanStreng() || HasBetterPetEquip() ||
            HasPetEquipCanEnchanting();
    }

}
