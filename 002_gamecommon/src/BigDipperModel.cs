/*
 * Client-side model for the BigDipper star-equipment feature. It keeps the battle-slot count, the
 * bag limit and the red-point flags, and lazily creates two helpers that hold the dipper and item
 * lists. Init registers the player-created event and the network response listeners. When the
 * player is created, the model reads the synced star_equip data, fills the helpers, attaches sync
 * callbacks, and recomputes the red points. Each later bag or equip-bag change updates the
 * helpers, resets per-dipper red flags, raises UI events and refreshes the main UI red point.
 * Request methods run a few client-side checks and then send messages through NetManager.
 */
using game_common.net_msg;
using ProtoBuf.Net;
using System.Collections.Generic;
using BRIBETEC.Linq;
using System;

public class BigDipperModel : ModelBase {

    #region Fields
    /// <summary>
    /// Backing field for BagRedFlag. Writes go through the property setter so the main UI red point
    /// is recomputed on every write.
    /// </summary>
    private bool _bagRedFlag;
    private bool _strengthRedFlag;
 
    #endregion

    #region Properties

    /// <summary>
    /// Number of dippers allowed in battle at once. It is compared against GetCurrentInBattleNum by
    /// the red-point logic and by RequestAssistBattle. It is set from fight_num when the player is
    /// created and again in OnBattleNumUpdate.
    /// </summary>
    public int BattleNum {
        get;
        set;
    }

    /// <summary>
    /// Set from the synced bag_num_limit in OnSelfPlayCreateHandler.
    /// </summary>
    public int BagGridNum {
        get;
        set;
    }

    public bool BagRedFlag
    {
        // Every write, even of an unchanged value, calls ChangeMainUIRedPoint. There, this flag
        // only counts while no dipper is in battle.
        set
        { 
            _bagRedFlag = value;
            ChangeMainUIRedPoint();
        }
        get
        { 
            return _bagRedFlag;
        }
    }

    public bool StrengthRedFlag
    {
        set
        {
            _strengthRedFlag = value;
        }
        get
        {
            return _strengthRedFlag;
        }
    }

    private BigDipperItemHelper _bigDipperItemHelper;
    /// <summary>
    /// Created on first access. ClearOnChangeRole nulls the field, so the next access after a role
    /// change builds a new, empty helper.
    /// </summary>
    public BigDipperItemHelper ItemHelper
    {
        get
        {
            return _bigDipperItemHelper ?? (_bigDipperItemHelper = new BigDipperItemHelper());
        }
    }

    private BigDipperVoHelper _bigDipperHelper;
    public BigDipperVoHelper Helper
    {
        get
        {
            return _bigDipperHelper ?? (_bigDipperHelper = new BigDipperVoHelper());
        }
    }

    /// <summary>
    /// The dipper that RequestDressEquip, RequstUnDressEquip and RequestAssistBattle act on, and
    /// that GetOperateState compares against. It must be set before those request methods are
    /// called, because they read its Info directly.
    /// </summary>
    public BigDipperVo CurSelectBigDipper
    {
        get;
        set;
    }
    #endregion

    #region 逻辑判断 

    /// <summary>
    /// Returns a not-in-battle dipper only if it outscores the weakest in-battle one. For example,
    /// with in-battle scores 50 and 80 and candidate scores 40 and 70, the weakest is 50 and the
    /// best candidate is 70, so the 70 dipper is returned. On equal scores, the first one in list
    /// order is kept.
    /// </summary>
    public BigDipperVo GetBetterDipperThanInBattles()
    {
        var inbattleDippers = GetInBattleBigDipperList();
        BigDipperVo inbattledipper = null;
        int minScore = int.MaxValue;
        foreach (var item in inbattleDippers)
        {

            if (item.Info.Score < minScore)
            {
                minScore = item.Info.Score;
                inbattledipper = item;
            }
        }


        var battleList = GetBattlableBigDipper ();
        if (battleList == null || battleList.Count == 0) return null;
        // The maximum starts at 0, so a candidate whose score is 0 or negative is never picked.
        int maxScore = 0;
        BigDipperVo idepper = null;
        foreach (var item in battleList)
        {
            if (item.Info.Score > maxScore)
            {
                maxScore = item.Info.Score;
                idepper = item;
            }
        }

        // With no dipper in battle, inbattledipper stays null and this returns null.
        // UpdateBigDipperRedPoint handles that case through its free-slot branch instead.
        if (idepper != null && inbattledipper != null && maxScore > minScore) return idepper;
        return null;
    }

    /// <summary>
    /// A dipper can join battle if it is not in battle already and either all equipPartNum slots
    /// are filled or every empty slot can be filled from the bag.
    /// </summary>
    public List<BigDipperVo> GetBattlableBigDipper()
    {
        var list = new List<BigDipperVo>();
        var dippers = Helper.BigDipperList;
        foreach (var item in dippers)
        {
            if (item.InBattle) continue;
            if (item.Equips.Count == BigDipperVo.equipPartNum)
            {
                list.Add(item);
                continue;
            }
            bool result = HasFitDressConditionEquipsInBag(item);
            if (result) list.Add(item);
           
        }
        return list;
    }

    //存在合适的装备
    //包含星斗本来已经穿戴了的装备
    public bool HasFitDressConditionEquipsInBag(BigDipperVo dipper)
    {
        // Slot positions are 1-based and double as the part type searched in the bag. Position i+1
        // uses NeedEquipQuality[i]. Filled slots are skipped, and the first empty slot with no
        // fitting bag item makes the result false.
        if (dipper == null) return false;


        bool result = true;
        for (int i = 0; i < BigDipperVo.equipPartNum;i++ )
        {
            int pos = i + 1;
            if (!dipper.Equips.ContainsKey(pos))
            {
                int quality = dipper.Info.NeedEquipQuality[i];
                 var item =  GetFitDresssConditionEquip(pos, quality);
                 if (item == null)
                 {
                     result = false;
                     break;
                 }
            }
        }
        return result;
    }

    public BigDipperItemVo GetFitDresssConditionEquip(int parttype, int needQuality)
    {
        // Returns the first bag equip of this part whose quality is at least the required value,
        // or null if none exists.
        return ItemHelper.EquipList.FirstOrDefault(v => v.EquipConfig.PartType == parttype &&  v.ItemConfig.Quality >= needQuality);
    }

    /// <summary>
    /// Returns false when nothing is in battle. Otherwise it returns true as soon as one in-battle
    /// dipper has a better bag equip for any worn slot.
    /// </summary>
    public bool HasBetterEquipmentInBag()
    {
        //判断参战的每个装备是否有背包中相对应部位更优的装备
        var inbattlelist = GetInBattleBigDipperList();
        return inbattlelist.Any(v =>
        {
            return HasBetterEquipmentThanEquiped(v);
        });
     
    }

    //当前星斗列表中参战的星斗是否有较比当前穿戴装备更好的可穿戴装备
    public bool HasBetterEquipmentThanEquiped(BigDipperVo dipper)
    {
        // Each worn slot's key is used as the part type, and the slot's EquipScore is the bar to
        // beat. The loop returns on the first hit.
        foreach( var item in dipper.Equips)
        {
            var equip = GetHighScoreEquipInBag(item.Key, item.Value.EquipConfig.EquipScore);
            if (equip !=null)return true;
        }
        return false;
    }

    /// <summary>
    /// Returns true if the given dipper outscores at least one in-battle dipper. Returns false when
    /// none is in battle.
    /// </summary>
    public bool IsCurrentBigDipperBetterThanInBattles(BigDipperVo dipper)
    {
        var inbattleList = GetInBattleBigDipperList ();
        return inbattleList.Any(v => {
            return v.Info.Score < dipper.Info.Score;
        });
    }

    //比特定部位更好的且在背包中的高分装备
    public BigDipperItemVo GetHighScoreEquipInBag(int parttype, int score)
    {
       return ItemHelper.EquipList.FirstOrDefault(v =>
        {
            // The comparison is strict, so a bag equip with an equal score does not count as
            // better.
            return v.EquipConfig.PartType == parttype && v.EquipConfig.EquipScore > score;
        });
    }
    #endregion

    #region 获取配置相关信息
    public int GetBattleNumMaxLimite()
    {
        // The constant's string is parsed into rows of ints, and the result is the largest first
        // column. For example, rows starting with 2, 5 and 3 give 5. An unparsable string or an
        // empty list gives 0. Each row must have at least one element.
        string equipchangefee = ConfigManager.GetConfig<ConfigConstconfig>((int)ConstEnum.CONST_STARS_EQUIP_ASSISTFIGHT_COST).ConstList;
        List<List<int>> costInfo = StringUtil.FormatStr2Int2D(equipchangefee);
        if (costInfo == null)return 0;
        int max = 0;
        for (int i = 0; i < costInfo.Count;i++ )
        {
            if (costInfo[i][0] > max)
            {
                max = costInfo[i][0];
            }
        }
        return max;
    }

    public int GetMaxStrengthLVByPartType(int parttype)
    {
        // Returns the highest Level among strength configs for this part type. Returns 0 if no
        // configs are loaded or none match. CheckStrengthRedPointNeedVisible uses this value as
        // the strength cap.
        var confs = ConfigManager.GetConfigs<ConfigStarsequipstrength>();
        if (confs == null)
        {
            return 0;
        }
        int max = 0;
        for (int i = 0; i < confs.Count; i++)
        { 
            ConfigStarsequipstrength conf = confs[i] as ConfigStarsequipstrength;
            if (conf.Level > max && conf.PartType == parttype)
            {
                max = conf.Level;
            }
        } 
        return max;
    }

    public ConfigStarsequipstrength GetConfigByLevelAndPartType(int level, int parttype)
    {
        // Linear scan that returns the first config matching both level and part type, or null.
        List<ConfigBase> confs =  ConfigManager.GetConfigs<ConfigStarsequipstrength>();
        if (confs == null)
        {
            return null;
        }
        for (int i = 0; i < confs.Count; i++)
        {
            ConfigStarsequipstrength conf = confs[i] as ConfigStarsequipstrength;
            if (conf.Level == level && conf.PartType == parttype)
            {
                return conf;
            }
        }
        return null;
    }

    /// <summary>
    /// Picks the level whose TotalExp is the largest one not above exp. For example, with TotalExp
    /// 0, 100 and 250 for levels 1, 2 and 3, exp 180 gives differences 180, 80 and -70, so level 2
    /// is chosen. Exp below every TotalExp returns 0.
    /// </summary>
    public int GetNeastLevelByPartTypeAndExp(int partType, int exp)
    {
        var configs = ConfigManager.GetConfigs<ConfigStarsequipstrength>();
        if (configs == null)return 0;
        int mindeff = int.MaxValue;
        int lv = 0;
        for (int i = 0; i < configs.Count; i++)
        {
            ConfigStarsequipstrength conf = configs[i] as ConfigStarsequipstrength;
            if (conf.PartType == partType)
            {
                int diff = exp - conf.TotalExp;
                if (diff < mindeff && diff >= 0)
                {
                    mindeff = diff;
                    lv = conf.Level;
                }
            }
        }
        return lv;
    }

    public List<List<int>> GetStrengthAttributes(StarEquip star)
    {
        // Returns null for a missing equip, strength level 0, an unknown item config, or no
        // strength row for that level and part.
        if (star == null || star.lv == 0) return null;
        var itemInfo = ConfigManager.GetConfig<ConfigItemstarsequip>((int)star.cid);
        if (itemInfo == null) return null;
      ConfigStarsequipstrength configInfo =  GetConfigByLevelAndPartType(star.lv, itemInfo.PartType);
      if (configInfo == null) return null;
      return configInfo.StrengthAttr;
    }

    public int GetOperateState(ConfigItemBase itemData)
    {
        // Compares the item with whatever the selected dipper wears in the same part slot. It
        // returns 0 for a non-star-equip item, no selection or an equal score, 3 when the worn
        // equip scores higher, and 2 when the item scores higher or the slot is empty.
        if (itemData == null || itemData.Type != (int)ItemTypeEnum.ITEM_TYPE_STARS_EQUIP || CurSelectBigDipper == null)
        {
            return 0;
        }
        ConfigItemstarsequip stardata = itemData as ConfigItemstarsequip;
        BigDipperItemVo curequip;
        if (CurSelectBigDipper.Equips.TryGetValue(stardata.PartType, out curequip))
        {
            if (curequip.EquipConfig.EquipScore > stardata.EquipScore)
            {
                return 3;
            }
            else if (curequip.EquipConfig.EquipScore == stardata.EquipScore)
            {
                return 0;
            }
            else
            {
                return 2;
            }
        }
        return 2;
    }

    public bool IsInBattle(int uid)
    {
        // Finds the first dipper wearing an equip with this uid and returns that dipper's
        // InBattle. An item lying in the bag, worn by no dipper, gives false.
        var list = Helper.BigDipperList;
        for (int i = 0; i < list.Count; i++)
        {
            var item = list[i];
            if (item == null) continue;
            if (item.Equips.Any(v => v.Value.UID == uid))
            {
                return item.InBattle;
            }
        }
        return false;
    }

    
    /// <summary>
    /// Builds a new list on each call, skipping null entries. Callers may modify the result without
    /// affecting Helper.BigDipperList.
    /// </summary>
    public List<BigDipperVo> GetInBattleBigDipperList()
    {
        List<BigDipperVo> list = new List<BigDipperVo>();
        Helper.BigDipperList.ForEach(
            v =>
            {
                if (v != null && v.InBattle)
                {
                    list.Add(v);
                }
            }
        );
        return list;
    }

    public int GetCurrentInBattleNum()
    {
        return GetInBattleBigDipperList().Count;
    }
    #endregion

    #region override method
    public override void Init()
    {
        // Only the event and message listeners are attached here. The sync-data callbacks need
        // star_equip, so they are attached in OnSelfPlayCreateHandler.
        base.Init();
        RegistEvents();
    }

    /// <summary>
    /// UnRegistEvents removes only the sync-data callbacks, so the listeners added here stay
    /// attached across role changes.
    /// </summary>
    private void RegistEvents()
    {
 
        EventManager.Regist(EventEnum.selfPlayerCreated, OnSelfPlayCreateHandler);
        MsgRouter.instance.AddMsgListener<game_common.net_msg.MsgResponseLoadEquip>(OnMsgResponseDressEuip);
        MsgRouter.instance.AddMsgListener<game_common.net_msg.MsgResponseUnLoadEquip>(OnMsgResponseUnDressEquip);
        MsgRouter.instance.AddMsgListener<game_common.net_msg.MsgResponseStrength>(OnMsgResponseStrength);
        MsgRouter.instance.AddMsgListener<game_common.net_msg.MsgResponseStarEquipCompose>(OnMsgResponseStarEquipCompose);
        MsgRouter.instance.AddMsgListener<game_common.net_msg.MsgResponseStarEquipSell>(OnResponseStarEquipSell);
        MsgRouter.instance.AddMsgListener<game_common.net_msg.MsgResponseFightCtrl>(OnMsgResponseFightCtrl);
        MsgRouter.instance.AddMsgListener<game_common.net_msg.MsgResponseStarEquipPreview>(OnMsgResponseStarEquipPreview);
        MsgRouter.instance.AddMsgListener<game_common.net_msg.MsgAddItemRep>(OnMsgResponseAddItem);
    }

    private void UnRegistEvents()
    {
        // If self data or star_equip is missing, nothing is detached.
        if (RoleControl.SelfData == null)return;
        var  data = RoleControl.SelfData.SyncData.player.star_equip;
        if (data == null) return;
        data.RemoveFieldUpdateCallBack("fight_num", OnBattleNumUpdate);
        data.bags.RemoveOnAddCallBack(OnBagItemAdd);
        data.bags.RemoveOnUpdateCallBack(OnBagItemUpdate);
        data.bags.RemoveOnDelCallBack(OnBagItemDel);
        data.equipbags.RemoveOnUpdateCallBack(OnEquipBagUpdate);
    }

    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
        //UnRegist要在下面的数据清空之前否则拿不到数据更新不了红点
        UnRegistEvents();
        // The lists are cleared and then the helper references dropped, so later accesses create
        // fresh helpers through the lazy properties.
        Helper.BigDipperList.Clear();
        ItemHelper.EquipList.Clear();
        ItemHelper.MaterialList.Clear();
        _bigDipperHelper = null;
        _bigDipperItemHelper = null;
   
    }

    #endregion

    #region event handler
    private void OnSelfPlayCreateHandler(object obj)
    {
        StarEquipData data = RoleControl.SelfData.SyncData.player.star_equip;
        if (data == null) return;
        // BattleNum must be set and the helpers filled before UpdateBigDipperRedPoint runs,
        // because it compares the in-battle count with BattleNum and reads the helper lists.
        BattleNum = data.fight_num;
        InitSyncMapData(data);
        UpdateBigDipperRedPoint();
        data.RegisterFieldUpdateCallBack("fight_num", OnBattleNumUpdate);
        data.bags.AddOnAddCallBack(OnBagItemAdd);
        data.bags.AddOnUpdateCallBack(OnBagItemUpdate);
        data.bags.AddOnDelCallBack(OnBagItemDel);
        data.equipbags.AddOnUpdateCallBack(OnEquipBagUpdate);
        BagGridNum = data.bag_num_limit;
        // Runs after the dipper flags are recomputed, since HasRedFlagInBigDipperList reads each
        // RedFlag.
        ChangeMainUIRedPoint();
    }

    //更新星斗红点
    public void UpdateBigDipperRedPoint()
    {
        // While battle slots are free, every battlable dipper is passed to Helper.UpdateRedPoint.
        // Once all slots are taken, only the single dipper that beats the weakest in-battle one is
        // passed, or an empty list.
        if (GetCurrentInBattleNum() < BattleNum)
        {
            Helper.UpdateRedPoint(GetBattlableBigDipper());
        }
        else
        {
            var betterdipper = GetBetterDipperThanInBattles();
            var tempList = new List<BigDipperVo>();
            if (betterdipper != null)tempList.Add(betterdipper);
            Helper.UpdateRedPoint(tempList);
            tempList.Clear();
            tempList = null;
        }

        // This loop only sets RedFlag to true, for in-battle dippers that have a better bag equip
        // than one they wear.
        var inbattleDippers = GetInBattleBigDipperList();
        foreach(var item in inbattleDippers)
        {
            if (HasBetterEquipmentThanEquiped(item))
            {
                item.RedFlag = true;
            }
        }
    }

    public bool HasRedFlagInBigDipperList()
    {
        return Helper.BigDipperList.Any(v =>
        {
            return v.RedFlag;
        });
    }

    /// <summary>
    /// True only when some in-battle worn equip is below its part's maximum strength level and at
    /// least one material is held. For example, an equip at level 3 with a cap of 10 plus one
    /// material gives true.
    /// </summary>
    public bool CheckStrengthRedPointNeedVisible()
    {
        bool result = false;
        var dippers = Helper.GetInBattleDressdEquip();
        if (dippers.Count > 0)
        {
            result = dippers.Any(v =>
            {
                return v.StrengthLV < GetMaxStrengthLVByPartType(v.EquipConfig.PartType);
            });
        }
        return result && ItemHelper.MaterialList.Count > 0;
    }

    public void ChangeMainUIRedPoint()
    {
        // The four checks are ORed together. Any one of them makes WndBigDipperView's red point
        // visible; otherwise the invisible event is sent.
        bool bigdipper = HasRedFlagInBigDipperList();
        bool redDress = HasBetterEquipmentInBag();
        bool strength = CheckStrengthRedPointNeedVisible();
        bool bagRedPoint = BagRedFlag && GetCurrentInBattleNum() == 0;
        EventManager.Send(bigdipper || redDress || strength || bagRedPoint ? EventEnum.SomePointViewRedVisible : EventEnum.SomePointViewRedInVisible, "WndBigDipperView");
    }

    private void InitSyncMapData(StarEquipData data)
    {

        // For bag entries, an item already known by uid is reused; otherwise a new one is added
        // under equip.type. Either way, the item is refreshed as in-bag.
        var bagenum = data.bags.GetMapIEnumerator();
        while(bagenum.MoveNext())
        {
            int id = (int)bagenum.Current.Key;
            var equip = bagenum.Current.Value as StarEquip;
            if (equip == null) continue;
            var item = ItemHelper.GetItem(equip.uid);
            if (item == null)
            {
                item = new BigDipperItemVo();
                ItemHelper.AddItem(equip.type, item);
            }
            item.Update(equip, BigDipperItemType.BIT_INBAG);
        }

        // For equip-bag entries, only dippers already present in Helper, looked up by cid, are
        // updated. Unknown cids are skipped.
        var dipperenum = data.equipbags.GetMapIEnumerator();
        while(dipperenum.MoveNext())
        {
            int id = (int)dipperenum.Current.Key;
            var equip = dipperenum.Current.Value as StarData;
            if (equip == null) continue;
            var item = Helper.Get((int)equip.cid);
            if (item != null)
            {
                item.Update(equip);
            }
        }
    }

    void OnBattleNumUpdate()
    {
        int newValue = RoleControl.SelfData.SyncData.player.star_equip.fight_num;
        // While BattleNum is still 0, the first value is adopted silently, with no tip, event or
        // red-point refresh.
        if (BattleNum == 0)
        {
            BattleNum = newValue;
            return;
        }
        // The tip is shown only when the count grows. Every change after the first still raises
        // OnBattleNumChanged and refreshes the red point.
        if (newValue > BattleNum)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000329));
        }
        BattleNum = newValue;
        EventManager.Send(EventEnum.OnBattleNumChanged, null);
        ChangeMainUIRedPoint();
    }

    private void OnBagItemAdd(object key, object value)
    {
        // Uses the same add-or-reuse logic as InitSyncMapData. The dipper flags are recomputed
        // before ChangeMainUIRedPoint so that it sees the new RedFlag values.
        StarEquip equip = value as StarEquip;
        var item = ItemHelper.GetItem(equip.uid);
        if (item == null)
        {
            item = new BigDipperItemVo();
            ItemHelper.AddItem(equip.type, item);
        }
        item.Update(equip, BigDipperItemType.BIT_INBAG);
        UpdateBigDipperRedPoint();
        EventManager.Send(EventEnum.OnDipperBagItemAdd, key);
        ChangeMainUIRedPoint();
    }

    private void OnBagItemDel(object key, object value)
    {
        StarEquip equip = value as StarEquip;
        // Only items the helper already knows are removed. Events and red points are refreshed
        // either way.
        var item = ItemHelper.GetItem(equip.uid);
        if (item != null)
        {
            ItemHelper.RemoveItem(equip.type, item);
        }
        UpdateBigDipperRedPoint();
        EventManager.Send(EventEnum.OnDipperBagItemRemove, key);
        ChangeMainUIRedPoint();
    }

    private void OnBagItemUpdate(object key, object value)
    {
        StarEquip equip = value as StarEquip;
        // An update for a uid the helper does not know is not added here.
        var item = ItemHelper.GetItem(equip.uid);
        if (item != null)
        {
            item.Update(equip, BigDipperItemType.BIT_INBAG);
        }
        UpdateBigDipperRedPoint();
        EventManager.Send(EventEnum.OnDipperBagItemUpdate, key);
        ChangeMainUIRedPoint();
    }

    private void OnEquipBagUpdate(object key, object value)
    {
        int id = (int)key;
        StarData dipper = value as StarData;
        var bigdipper = Helper.Get((int)dipper.cid);
        if (bigdipper != null)
        {
            // The wake-up event fires only on the transition to all slots filled. With
            // equipPartNum at 5, going from 4 to 5 fires it, while an update that stays at 5 does
            // not.
            int oldEquipNum = bigdipper.Equips.Count;
            bigdipper.Update(dipper);
            int newEquipNum = bigdipper.Equips.Count;
            if(newEquipNum == BigDipperVo.equipPartNum && oldEquipNum < newEquipNum)
            {
                EventManager.Send(EventEnum.OnBigDipperWakeUp, null);
            }
        }
        UpdateBigDipperRedPoint();
        EventManager.Send(EventEnum.OnBigDipperChanged, id);
        ChangeMainUIRedPoint();
    }

    private void OnMsgResponseDressEuip(Msg msg, BaseConnector connector)
    {
        MsgResponseLoadEquip dataInfo = msg as MsgResponseLoadEquip;
        // Result 0 is success here. The tip and the event carry the dipper cid and slot so views
        // can refresh that slot.
        if (dataInfo.result == 0)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000330));
            EventManager.Send(EventEnum.OnBigDipperDressSucces, 
                new BigDipperDressInfo
                {
                    Cid = dataInfo.cid,
                    Pos = dataInfo.pos
                });
        }
    }

    private void OnMsgResponseUnDressEquip(Msg msg, BaseConnector connector)
    {
        MsgResponseUnLoadEquip dataInfo = msg as MsgResponseUnLoadEquip;
        if (dataInfo.result == 0)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000331));
            EventManager.Send(EventEnum.OnBigDipperUnDressSucces, 
                new BigDipperDressInfo
                {
                    Cid = dataInfo.cid,
                    Pos = dataInfo.pos
                });
        }
    }

    private void OnMsgResponseStrength(Msg msg, BaseConnector connector)
    {
       MsgResponseStrength dataInfo = msg as MsgResponseStrength;
       if (dataInfo.result == 0)
       {
           QuickTips.ShowMsg(LanguageManager.GetWord(1000332));
           EventManager.Send(EventEnum.OnBigDipperStreagthSuccess, null);
       }
    }

    private void OnMsgResponseStarEquipCompose(Msg msg, BaseConnector connector)
    {
        MsgResponseStarEquipCompose dataInfo = msg as MsgResponseStarEquipCompose;
        // Here success is result 1, unlike the other responses that check 0. Any other result
        // shows tip 1000333 and sends no event.
        if (dataInfo.result == 1)
        {
            EventManager.Send(EventEnum.EquipComposeUpdate,
               new EquipComposeInfo
               {
                   compose_id =  dataInfo.compose_id,
                   result = dataInfo.result
               });
        }
        else
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000333));
        }
    }

    private void OnResponseStarEquipSell(Msg msg, BaseConnector connector)
    {
        MsgResponseStarEquipSell dataInfo = msg as MsgResponseStarEquipSell;
        if (dataInfo.result == 0)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000334));
        }
    }

    private void OnMsgResponseFightCtrl(Msg msg, BaseConnector connector)
    {
        MsgResponseFightCtrl dataInfo = msg as MsgResponseFightCtrl;
        if (dataInfo.result == 0)
        {
            // is_fight 1 gets one tip and any other value gets the other. A non-zero result shows
            // nothing.
            if (dataInfo.is_fight == 1)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000335));
            }
            else
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000336));
            }
        }
    }

    private void OnMsgResponseStarEquipPreview(Msg msg, BaseConnector connector)
    {
        MsgResponseStarEquipPreview dataInfo = msg as MsgResponseStarEquipPreview;
        // Forwarded unconditionally, with no result check.
        EventManager.Send(EventEnum.OnBigDipperPreviewUpdate, dataInfo);
    }
    #endregion

    #region Reques Message
    //装备穿戴 position：1-5
    public void RequestDressEquip(int uid, int pos)
    {
        // The message is built first but sent only if the uid is in the item helper and its
        // quality meets NeedEquipQuality[pos - 1] of the selected dipper. An unknown uid returns
        // silently, and a low quality shows tip 1000337.
        MsgRequestLoadEquip cmd = new MsgRequestLoadEquip();
        cmd.uid = uid;
        cmd.cid = CurSelectBigDipper.Info.ID;
        cmd.pos = pos;
        var tryDressEquip = ItemHelper.GetItem(uid);
        if (tryDressEquip == null) return;
        int needQuality = CurSelectBigDipper.Info.NeedEquipQuality[pos - 1];
        if (tryDressEquip.ItemConfig.Quality >= needQuality)
        {
            NetManager.SendMsg(cmd);
        }
        else
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000337));
        }
    }

    //装备卸载
    public void RequstUnDressEquip(int pos)
    {
        // No client-side checks are made. The server's reply is handled in
        // OnMsgResponseUnDressEquip.
        MsgRequestUnLoadEquip cmd = new MsgRequestUnLoadEquip();
        cmd.cid = CurSelectBigDipper.Info.ID;
        cmd.pos = pos;
        NetManager.SendMsg(cmd);
    }

    //装备强化
    public void RequestStrengthEquip(int cid, int pos, bool isDouble, List<int> items)
    {
        MsgRequestStrength cmd = new MsgRequestStrength();
        cmd.cid = cid;
        cmd.pos = pos;
        // The bool is sent as 1 or 0, and the material list is passed through as given.
        cmd.is_double = isDouble ? 1 : 0;
        cmd.items = items;
        NetManager.SendMsg(cmd);
    }

    //发送助战命令
    public void RequestAssistBattle(bool isbattle)
    {
        // Only joining is blocked when the slots are full. For example, with BattleNum 2 and two
        // dippers in battle, a join request shows the tip and is not sent, while a leave request
        // is still sent.
        if (GetCurrentInBattleNum() >= BattleNum)
        {
            if (isbattle)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000338));
                return;
            }
        }
        MsgRequestFightCtrl cmd = new MsgRequestFightCtrl();
        cmd.cid = CurSelectBigDipper.Info.ID;
        cmd.is_fight = isbattle ? 1 : 0;
        NetManager.SendMsg(cmd);
    }

    //发送扩展战斗次数
    public void RequestExtentBattleNum()
    {
        NetManager.SendMsg(new MsgRequestAddFightNum());
    }

    //发送装备合成
    public void RequestComposeEquip(int composeId, List<int > items)
    {
        // Sends the compose id and the item list unchanged. The reply handler treats result 1 as
        // success.
        MsgRequestStarEquipCompose cmd = new MsgRequestStarEquipCompose();
        cmd.compose_id = composeId;
        cmd.items = items;
        NetManager.SendMsg(cmd);
    }

    //发送装备出售
    public void RequestStarEquipSell(int uid)
    {
        // Only the uid is sent. The bag sync callbacks reflect any removal when the server updates
        // bags.
        MsgRequestStarEquipSell cmd = new MsgRequestStarEquipSell();
        cmd.uid = uid;
        NetManager.SendMsg(cmd);
    }

    //发送装备预览
    public void RequestStarEquipPreview(int playerId, int uid, int cid)
    {
        // Sends the player, item and dipper ids. The reply is forwarded by
        // OnMsgResponseStarEquipPreview.
        MsgRequestStarEquipPreview cmd = new MsgRequestStarEquipPreview();
        cmd.player_id = playerId;
        cmd.uid =  uid;
        cmd.cid = cid;
        NetManager.SendMsg(cmd);
    }

    public void OnMsgResponseAddItem(Msg msg, BaseConnector connector)
    {
        // Each added star or star-equip item sets both flags and sends OnGetNewBigDipperItem.
        // Several matching items in one message raise the event several times, and each BagRedFlag
        // write refreshes the main red point.
        MsgAddItemRep dataInfo = msg as MsgAddItemRep;
        foreach (var item in dataInfo.items)
        {
            ConfigItemBase itemdata = ConfigManager.GetConfig<ConfigItemBase>(item.itemid);
            if(itemdata!=null)
            {
                if (itemdata.Type == (int)ItemTypeEnum.ITEM_TYPE_STAR || itemdata.Type == (int)ItemTypeEnum.ITEM_TYPE_STARS_EQUIP)
                {
                    BagRedFlag = true;
                    StrengthRedFlag = true;
                    EventManager.Send(EventEnum.OnGetNewBigDipperItem, null);
                }
            }
        }
    }
    #endregion
}

/// <summary>
/// Payload of the dress and undress success events, carrying the dipper id and the 1-based slot
/// position.
/// </summary>
public class BigDipperDressInfo
{
    public int Cid;
    public int Pos;
}
