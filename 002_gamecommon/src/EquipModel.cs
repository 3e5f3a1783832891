/*
 * Answers whether each equipment operation is possible right now: strengthening, stone and tattoo
 * inlay or upgrade, suit forging, refining, stone refining, ring advance and star-up, and soul
 * casting. It reads bag contents, equipped items, per-part grid data, role level and config
 * tables. Most checks come in pairs: an all-parts method passes the function level gate, then
 * scans part indices from 0 to Equip_Part_Max and stops at the first part whose per-part method
 * returns true. The per-part method repeats the gate so it can be called alone. Several helpers
 * return reused member lists that their next call clears. It also caches other players' equipment
 * data by string key.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using game_common.net_msg;
using System.Linq;

/// <summary>
/// Other models (BagModel, StoreModel, TransferModel, IronSmithSoulTowerModel) are fetched through
/// ModelManager when a check runs, so each answer reflects their state at call time.
/// </summary>
public class EquipModel : ModelBase
{
    /// <summary>
    /// Map from 1-based part number to attribute type. It is built on the first
    /// GetAttrTypeByEquipPart call and never rebuilt afterwards.
    /// </summary>
    private Dictionary<int, int> _equipAttrTypeDic;
    /// <summary>
    /// Stays null until one of the two soul condition checks runs and fetches the model.
    /// </summary>
    private IronSmithSoulTowerModel _ironSimthSoultowerModel;
    /// <summary>
    /// Emptied on relogin and on user switch. The property below hands out this same instance, so
    /// anyone holding it sees the clear.
    /// </summary>
    private List<MsgResponseRefresh> _refreshResultList = new List<MsgResponseRefresh>();

    public List<MsgResponseRefresh> RefreshResultList
    {
        get
        {
            // Returns the live list rather than a copy.
            return _refreshResultList;
        }
    }

    /// <summary>
    /// Init
    /// </summary>
    public override void Init()
    {
        // Relogin and user switch share one handler, and that handler only empties the refresh
        // results.
        EventManager.Regist(EventEnum.OnRelogin, new Action<object>(OnRelogin));
        EventManager.Regist(EventEnum.OnSwitchUser, new Action<object>(OnRelogin));
        // OnBagInit unregisters itself after the first bag reset for a new role, so this
        // registration serves one auto-dress pass.
        EventManager.Regist(EventEnum.bagUpdate, new Action<object>(OnBagInit));
    }

    public override void ClearOnChangeRole()
    {
        // Registers the bagUpdate listener again for the next role, because OnBagInit removes it
        // once it has run.
        EventManager.Regist(EventEnum.bagUpdate, new Action<object>(OnBagInit));
    }

    private void OnRelogin(object obj)
    {
        _refreshResultList.Clear();

    }

    private void OnBagInit(object obj)
    {
        // Auto-dress runs only for a role flagged as new. For any other role the handler returns
        // at once and stays registered.
        if (!LoginModel.isnewRole)
        {
            return;
        }

        // be is dereferenced on the next line, so every bagUpdate payload that reaches here must
        // be a BagEvent.
        BagEvent be = obj as BagEvent;
        // Only a full reset of the bag room triggers the pass. Partial updates and other rooms
        // leave the handler registered.
        if (be.isReset && be.roomType == ModelConst.Room_Type_Bag)
        {
            EventManager.UnRegist(EventEnum.bagUpdate, new Action<object>(OnBagInit));
            BagModel bagModel = ModelManager.Get<BagModel>();
            EquipModel equipModel = ModelManager.Get<EquipModel>();
            // Each bag slot holding equipment that BagModel.CheckUseItem accepts gets its own
            // dress request, so one pass can send several requests.
            bagModel.Pack.Foreach((slot, info) =>
            {
                ItemEquipInfo equipInfo = info as ItemEquipInfo;
                if (equipInfo != null && BagModel.CheckUseItem(equipInfo, false))
                {
                    ControlManager.Get<EquipControl>().ReqDress(equipInfo);
                }
            });
        }
    }

    /// <summary>
    /// Result buffer of CheckMatEngouch, cleared at the start of each call.
    /// </summary>
    private List<int> _notEnoughList = new List<int>();

    /// <summary>
    /// 检查材料够不够，包括背包背包和装备位,返回不足的材料
    /// </summary>
    public List<int> CheckMatEngouch(List<List<int>> costList)
    {
        // The returned list is this member, not a copy. A later call empties it, so callers must
        // read or copy the result first.
        _notEnoughList.Clear();
        // A null costList yields an empty list, which callers read as nothing short.
        if (costList != null)
        {
            for (int i = 0; i < costList.Count; i++)
            {
                // Each row is [itemId, amount]. For [x, 5] with 3 owned, x is added; with exactly
                // 5 owned it passes.
                List<int> item = costList[i];
                int ownedNum = BagModel.NumOwn(item[0]);
                if (ownedNum < item[1])
                {
                    _notEnoughList.Add(item[0]);
                }
            }
        }

        return _notEnoughList;
    }

    /// <summary>
    /// Result buffer of CheckMatEngouchEx, reused the same way as _notEnoughList.
    /// </summary>
    private List<int> _notEnoughListEx = new List<int>();
    /// <summary>
    /// 检查材料够不够，包括背包和装备位,返回不足的材料
    /// </summary>
    public List<int> CheckMatEngouchEx(List<int> costList)
    {
        // Each id needs only one owned copy. An id owned zero times is added, and a repeated id is
        // added once per repetition.
        _notEnoughListEx.Clear();
        if (costList != null)
        {
            for (int i = 0; i < costList.Count; i++)
            {
                int itemID = costList[i];
                int ownedNum = BagModel.NumOwn(itemID);
                if (ownedNum < 1)
                {
                    _notEnoughListEx.Add(itemID);
                }
            }
        }

        return _notEnoughListEx;
    }

    /// <summary>
    /// 拼接物品名
    /// </summary>
    /// <param name="itemList"></param>
    /// <returns></returns>
    public string JoinItemNames(List<int> itemList)
    {
        return ModelManager.Get<BagModel>().JoinItemNames(itemList);
    }

    /// <summary>
    /// 获取配置里强化加的属性
    /// </summary>
    public ConfigStrengthequipconfig GetEquipGridStrengConfig(int equipPart, uint strengLv)
    {
        // The id packs part and level. Part 3 at level 12 gives 3 * 1000 + 12 = 3012. The caller
        // in this class passes a 1-based part (equipPart + 1), and the level must stay below 1000
        // or ids of neighbouring parts collide.
        int id = (int)(equipPart * 1000 + strengLv);

        // IsCanStreng treats a null result as no next level.
        ConfigStrengthequipconfig config = ConfigManager.GetConfig<ConfigStrengthequipconfig>(id);
        return config;
    }

    /// <summary>
    /// 获取打造配置
    /// </summary>
    public ConfigEquipsuitmake GetEquipSuitMakeConfig(int suitMakeId)
    {
        // Looked up directly by the make id taken from the item template's EquipSuitMakeId list.
        ConfigEquipsuitmake config = ConfigManager.GetConfig<ConfigEquipsuitmake>(suitMakeId);
        return config;
    }

    /// <summary>
    /// 获取装备铸灵基础数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public ConfigEquipzhuling GetEquipZhuLingBaseDataById(int id)
    {
        // Callers check for null, and a null result is read as no such soul step.
        ConfigEquipzhuling config = ConfigManager.GetConfig<ConfigEquipzhuling>(id);
        return config;
    }
    /// <summary>
    /// 获取装备铸灵基础数据
    /// </summary>
    /// <param name="equipPart"></param>
    /// <param name="rank"></param>
    /// <param name="level"></param>
    /// <returns></returns>
    public ConfigEquipzhuling GetEquipZhuLingBaseDataBy(int equipPart, int rank, int level)
    {
        // The part is shifted to 1-based and packed with rank and level. Part 0, rank 2, level 1
        // gives 1 * 100000 + 2 * 1000 + 1 = 102001. Rank must stay below 100 and level below 1000
        // for ids to stay distinct.
        int id = (equipPart + 1) * 100000 + rank * 1000 + level; 
        return GetEquipZhuLingBaseDataById(id);   
    }

    /// <summary>
    /// Buffer returned by GetEquipZhuLingRankAttrList and cleared on each call, so a result is
    /// valid only until the next call.
    /// </summary>
    private List<string> tempStrList = new List<string>();
    /// <summary>
    /// 获取装备铸灵阶数的属性列表 eg: [204,40,40,40],[205,50,50,50] [206,60,60,60]
    /// </summary>
    public List<string> GetEquipZhuLingRankAttrList(int equipPart)
    {
        tempStrList.Clear();
        // The scan starts at rank 2 and reads level 1 of each rank. It stops at the first rank
        // with no config, so a gap in ranks ends the list early.
        int rank = 2;
        ConfigEquipzhuling cfg = GetEquipZhuLingBaseDataBy(equipPart, rank, 1);
        while (cfg != null)
        {
            // A rank whose client attribute text is empty or "0" is skipped but does not stop the
            // scan.
            if (!string.IsNullOrEmpty(cfg.RankAttrClient) && !cfg.RankAttrClient.Equals("0"))
            {
                //eg: {2041,40},{2041,40},{2041,40}
                string qualityTag = string.Format("{0}{1},{2}{3}", "{", cfg.ID, cfg.Quality, "}");
                // Each entry is the tag, an @ separator, then the raw attribute text. With ID
                // 102001 and Quality 4 the tag is {102001,4}.
                string itemStr = string.Format("{0}@{1}", qualityTag, cfg.RankAttrClient);//"{2041,90},{2041,90},{2041,90}";
                tempStrList.Add(itemStr);
            }
            rank++;
            cfg = GetEquipZhuLingBaseDataBy(equipPart, rank, 1);
        }
        return tempStrList;
    }

    /// <summary>
    /// 获取装备铸灵某阶数的最大等级
    /// </summary>
    /// <returns></returns>
    public int GetEquipZhuLingMaxLevelBy(int equipPart, int rank)
    {
        // Probes levels 1, 2, 3 and so on until a config is missing, then returns the Level field
        // of the last row found. If level 1 is missing the result is 0. Levels must be contiguous,
        // since a gap ends the scan.
        int maxLevel = 0;

        int level = 1;
        ConfigEquipzhuling cfg = GetEquipZhuLingBaseDataBy(equipPart, rank, level);
        while (cfg != null)
        {
            maxLevel = cfg.Level;
            level++;
            cfg = GetEquipZhuLingBaseDataBy(equipPart, rank, level);
        }
        
        return maxLevel;
    }

    /// <summary>
    /// 获取装备锻魂属性数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public ConfigEquipduanhun GetEquipDuanHunBaseDataById(int id)
    {
        ConfigEquipduanhun config = ConfigManager.GetConfig<ConfigEquipduanhun>(id);
        return config;
    }

    /// <summary>
    /// 获取装备部位对应的附加属性种类
    /// </summary>
    public int GetAttrTypeByEquipPart(int equipPart)
    {
        // Filled once from const config 737, whose ConstList is parsed into [part, type] rows.
        if (_equipAttrTypeDic == null)
        {
            //初始化附加属性种类
            _equipAttrTypeDic = new Dictionary<int, int>();

            ConfigConstconfig constCfg = ConfigManager.GetConfig<ConfigConstconfig>(737);
            List<List<int>> info = StringUtil.FormatStr2Int2D(constCfg.ConstList);
            for (int i = 0; i < info.Count; i++)
            {
                List<int> item = info[i];
                // Dictionary.Add throws on a repeated key, so each part may appear only once in
                // that list.
                _equipAttrTypeDic.Add(item[0], item[1]);
            }
        }

        int equipAttrType = 0;
        // Keys are 1-based while equipPart is 0-based. A part that is not listed leaves the
        // default 0.
        _equipAttrTypeDic.TryGetValue(equipPart + 1, out equipAttrType); //equipPart从0开始
        return equipAttrType;
    }

    /// <summary>
    /// 是否可以强化
    /// </summary>
    /// <returns></returns>
    public bool IsCanStreng()
    {
        // Aggregate over all parts: true once any single part can be strengthened.
        bool result = false;

        BagModel bagModel = ModelManager.Get<BagModel>();
        EquipModel equipModel = ModelManager.Get<EquipModel>();

        // A missing SelfData counts as level 0, which fails the gate whenever the limit is above
        // 0.
        int roleLv = RoleControl.SelfData != null ? RoleControl.SelfData._level : 0;
        int limit = 0;
        // The return value of GetEquipFuncLevelLimit is the threshold. The out limit is not read
        // here or in the other gates below.
        if (roleLv < EquipUtil.GetEquipFuncLevelLimit(EquipUtil.Equip_Streng, out limit))
        {
            return false;
        }

        // Stops at the first part that can be strengthened, so later parts are not evaluated.
        for (int i = 0; i < (int)Equip_Part.Equip_Part_Max; i++)
        {
            if (IsCanStreng(i))
            {
                result = true;
                break;
            }
        }

        return result;
    }
    /// <summary>
    /// 指定部位是否可以强化
    /// </summary>
    /// <param name="equipPart"></param>
    /// <returns></returns>
    public bool IsCanStreng(int equipPart)
    {
        // The gate is repeated so this per-part check gives the right answer when called on its
        // own.
        bool result = false;

        BagModel bagModel = ModelManager.Get<BagModel>();
        EquipModel equipModel = ModelManager.Get<EquipModel>();

        int roleLv = RoleControl.SelfData != null ? RoleControl.SelfData._level : 0;
        int limit = 0;
        if (roleLv < EquipUtil.GetEquipFuncLevelLimit(EquipUtil.Equip_Streng, out limit))
        {
            return false;
        }

        //存数据的位置从0开始，equipPart+1
        EquipGridData equipGridInfo = EquipUtil.GetEquipGridInfo(equipPart);
        // Both grid data and an equipped item are required, so an empty slot is never reported as
        // strengthenable.
        ItemInfo itemInfo = bagModel.Equip.GetItem(equipPart);

        if (equipGridInfo != null && itemInfo != null)
        {
            // The growth row keyed by the current role level caps strengthening. At or above
            // EquipStrengthLimit the part cannot go further.
            ConfigPlayergrowth config = ConfigManager.GetConfig<ConfigPlayergrowth>(roleLv);
            if (equipGridInfo.strength_level >= config.EquipStrengthLimit)
            {
                return false;
            }

            // Grid data holds the current level, so the lookup uses level + 1 and a 1-based part.
            // Part 2 at level 9 looks up 3 * 1000 + 10 = 3010.
            uint nextStrengLv = equipGridInfo.strength_level + 1;
            ConfigStrengthequipconfig nextStrengConfig = equipModel.GetEquipGridStrengConfig(equipPart + 1, nextStrengLv);
            if (nextStrengConfig != null)
            {
                //基础公式
                ConfigFormulasconfig formulaCfg = ConfigManager.GetConfig<ConfigFormulasconfig>(nextStrengConfig.CostId);
                // Only the first CostList row and the [moneyType, amount] pair in CostMoney are
                // checked. Both the item count and the money must reach the cost, and equality
                // passes.
                int ownCount = BagModel.NumOwn(formulaCfg.CostList[0][0]);
                int costCount = formulaCfg.CostList[0][1];
                int ownMoney = bagModel.OwnMoney(formulaCfg.CostMoney[0]);
                int costMoney = formulaCfg.CostMoney[1];
                if (ownCount >= costCount && ownMoney >= costMoney)
                { 
                    result = true;
                }   
            }
        }

        return result;
    }

    /// <summary>
    /// 是否可以镶嵌宝石
    /// </summary>
    /// <returns></returns>
    public bool IsCanInlayStone()
    {
        bool result = false;
        int roleLv = RoleControl.SelfData != null ? RoleControl.SelfData._level : 0;
        int limit = 0;
        if (roleLv < EquipUtil.GetEquipFuncLevelLimit(EquipUtil.Equip_StoneInlay, out limit))
        {
            return false;
        }
        // Same gate-then-scan pattern as IsCanStreng, applied to stone inlay.
        for (int i = 0; i < (int)Equip_Part.Equip_Part_Max; ++i)
        {
            if (IsCanInlayEquipStone(i))
            {
                result = true;
                break;
            }
        }
        return result;
    }
    /// <summary>
    /// 指定部位是否可以镶嵌宝石
    /// </summary>
    /// <returns></returns>
    public bool IsCanInlayEquipStone(int equipPart)
    {
        bool result = false;
        int roleLv = RoleControl.SelfData != null ? RoleControl.SelfData._level : 0;
        int limit = 0;
        if (roleLv < EquipUtil.GetEquipFuncLevelLimit(EquipUtil.Equip_StoneInlay, out limit))
        {
            return false;
        }
        int hole_index = 0;
        // The hole count comes from GetMaxHoleNum(1) for every part, and the first inlayable hole
        // ends the scan.
        for (hole_index = 0; hole_index < StoneUtil.GetMaxHoleNum(1); ++hole_index)
        {
            if (IsCanInlayStoneByEquipPartAndHold(equipPart, hole_index))
            {
                result = true;
                break;
            }
        }
        return result;
    }
    /// <summary>
    /// 指定部位指定孔是否可以镶嵌宝石
    /// </summary>
    /// <returns></returns>
    public bool IsCanInlayStoneByEquipPartAndHold(int equipPart, int hold_index)
    {
        // True when the part holds equipment, the hole is open, the hole is empty, and the bag has
        // at least one candidate stone.
        bool result = false;
        int roleLv = RoleControl.SelfData != null ? RoleControl.SelfData._level : 0;
        int limit = 0;
        if (roleLv < EquipUtil.GetEquipFuncLevelLimit(EquipUtil.Equip_StoneInlay, out limit))
        {
            return false;
        }
        BagModel bagModel = ModelManager.Get<BagModel>();
        EquipGridData equipGridInfo = EquipUtil.GetEquipGridInfo(equipPart);
        ItemInfo itemInfo = bagModel.Equip.GetItem(equipPart);

        if (equipGridInfo != null && itemInfo != null)
        {
            // Candidate stones for this part. An empty list means no hole can be filled, whatever
            // else holds.
            List<ItemInfo> stoneList = EquipUtil.GetPackStoneList(equipPart, StoneUtil.Stone);
            Dictionary<int, game_common.net_msg.StoneInfo> stoneHoldDic = bagModel.Equip.GetGridStones(equipPart);
            // A null hole map is handled as a part with nothing inlaid, so only the open condition
            // and the stock matter.
            if (stoneHoldDic != null)
            {
                StoneInfo si = null;
                stoneHoldDic.TryGetValue(hold_index, out si);
                int ownerLevel;
                // Hole 5 goes through the VIP check and every other hole through the level check.
                // The out value is not used.
                bool isOpenByCondition = hold_index != 5 ? EquipUtil.IsStoneGridOpenLv(hold_index, out ownerLevel) : EquipUtil.IsStoneGridOpenVip(out ownerLevel);
                // Here the hole must also be empty, meaning no entry for this index in the map.
                if (isOpenByCondition && si == null)
                {
                    if (stoneList.Count > 0)
                    {
                        result = true;
                    }
                }
            }
            else
            {
                int ownerLevel;
                bool isOpenByCondition = hold_index != 5 ? EquipUtil.IsStoneGridOpenLv(hold_index, out ownerLevel) : EquipUtil.IsStoneGridOpenVip(out ownerLevel);
                if (isOpenByCondition)
                {
                    if (stoneList.Count > 0)
                    {
                        result = true;
                    }
                }
            }
        }
        
        return result;
    }

    /// <summary>
    /// 是否可以宝石升级
    /// </summary>
    /// <returns></returns>
    public bool IsCanUpgradeStone()
    {
        // Aggregate stone-upgrade check, gated by the stone inlay function level.
        bool result = false;
        int roleLv = RoleControl.SelfData != null ? RoleControl.SelfData._level : 0;
        int limit = 0;
        if (roleLv < EquipUtil.GetEquipFuncLevelLimit(EquipUtil.Equip_StoneInlay, out limit))
        {
            return false;
        }
        for (int i = 0; i < (int)Equip_Part.Equip_Part_Max; ++i)
        {
            if (IsCanUpgradeEquipStone(i))
            {
                result = true;
                break;
            }
        }
        return result;
    }
    /// <summary>
    /// 指定部位，是否可以宝石升级
    /// </summary>
    /// <returns></returns>
    public bool IsCanUpgradeEquipStone(int equipPart)
    {
        bool result = false;
        int roleLv = RoleControl.SelfData != null ? RoleControl.SelfData._level : 0;
        int limit = 0;
        if (roleLv < EquipUtil.GetEquipFuncLevelLimit(EquipUtil.Equip_StoneInlay, out limit))
        {
            return false;
        }
        int hole_index = 0;
        for (hole_index = 0; hole_index < StoneUtil.GetMaxHoleNum(1); ++hole_index)
        {
            if (IsCanUpgradeStoneHold(equipPart, hole_index))
            {
                result = true;
                break;
            }
        }
        return result;
    }

    /// <summary>
    /// 获取当前宝石升级还差几个低级宝石
    /// </summary>
    /// <param name="equipPart"></param>
    /// <param name="hole_index"></param>
    /// <param name="needBaseStoneNum"></param>
    /// <param name="needMoneyType"></param>
    /// <param name="needMoneyNum"></param>
    /// <returns></returns>
    public void GetUpgradeStoneLackBaseStoneInfo(int equipPart, int hole_index, out int needBaseStoneNum, out int needMoneyType, out int needMoneyNum)
    {
        // Defaults returned for an empty hole are 0 stones, gold and -1 money. A computed result
        // is never -1, so that value marks the no-stone case.
        needBaseStoneNum = 0;
        needMoneyType = MoneyType.Gold;
        needMoneyNum = -1;

        StoneInfo holdStoneInfo = StoneUtil.GetStonInfoByHold(equipPart, hole_index);
        if (holdStoneInfo == null)
        {
            return;
        }

        List<ItemPos> itemposList = new List<ItemPos>();

        // startBaseNum is the count returned by GetStoneItemPos and baseStoneID is the stone id it
        // reports. It is given one less than the upgrade material count as its starting need.
        int upgradeMatNum = StoneUtil.GetStoneUpgradeMatNum(StoneUtil.Stone);
        int startBaseCount = upgradeMatNum - 1;
        int baseStoneID = 0;
        int startBaseNum = EquipUtil.GetStoneItemPos(holdStoneInfo.item_id, startBaseCount, itemposList, out baseStoneID, StoneUtil.Stone);

        int needMoney = 0;
        int moneyType = MoneyType.Gold;
        int stoneType = StoneUtil.StoneType(holdStoneInfo);
        int startStoneID = StoneUtil.GetStartStoneID(stoneType);
        ConfigItemstone starMat = ConfigManager.GetConfig<ConfigItemstone>(baseStoneID);
        // If the reported base stone is the starting stone, the count is used as is. Otherwise it
        // is scaled to starting stones by upgradeMatNum to the power Level - 1. With upgradeMatNum
        // 3, base level 3 and startBaseNum 2 this gives 3^2 * 2 = 18.
        int needBaseStoneNum_tmp = baseStoneID == startStoneID ? startBaseNum : (int)Mathf.Pow(upgradeMatNum, starMat.Level - 1) * startBaseNum;

        // Money is filled only when a shop entry sells the starting stone. Otherwise needMoney
        // stays 0 with gold as the type. Example: 18 stones at price 5 gives 90.
        if (needBaseStoneNum_tmp > 0)
        {
            int shopID = ModelManager.Get<StoreModel>().GetShopId(startStoneID);
            if (shopID != 0)
            {
                ConfigShopconfig shopCfg = ConfigManager.GetConfig<ConfigShopconfig>(shopID);
                if (shopCfg != null)
                {
                    needMoney = needBaseStoneNum_tmp * shopCfg.Price;
                    moneyType = shopCfg.MoneyType;
                }
            }
        }
        // The outputs are assigned only here, so the early return above leaves the defaults in
        // place.
        needMoneyType = moneyType;
        needMoneyNum = needMoney;
        needBaseStoneNum = needBaseStoneNum_tmp;
    }

    /// <summary>
    /// 指定部位，指定孔，是否可以宝石升级
    /// </summary>
    /// <returns></returns>
    public bool IsCanUpgradeStoneHold(int equipPart, int hole_index)
    {
        int roleLv = RoleControl.SelfData != null ? RoleControl.SelfData._level : 0;
        int limit = 0;
        if (roleLv < EquipUtil.GetEquipFuncLevelLimit(EquipUtil.Equip_StoneInlay, out limit))
        {
            return false;
        }
        bool result = false;
        StoneInfo holdStoneInfo = StoneUtil.GetStonInfoByHold(equipPart, hole_index);
        // An empty hole, or a stone whose template has NextLevelStoneId of 0 or less, cannot be
        // upgraded.
        if (holdStoneInfo == null || StoneUtil.StoneTemplate(holdStoneInfo).NextLevelStoneId <= 0)
        {
            return result;
        }
        // True as soon as GetPackHightLevelStoneListBySubType, called with the stone's type and
        // item id, returns a non-empty list.
        List<ItemInfo> holdList = EquipUtil.GetPackHightLevelStoneListBySubType(StoneUtil.StoneType(holdStoneInfo), holdStoneInfo.item_id);
        if (holdList.Count > 0)
        {
            result = true;
        }
        return result;
    }

    /// <summary>
    /// 是否可以镶嵌纹章
    /// </summary>
    /// <returns></returns>
    public bool IsCanInlayTattooStone()
    {
        bool result = false;
        int roleLv = RoleControl.SelfData != null ? RoleControl.SelfData._level : 0;
        int limit = 0;
        // Tattoo checks use their own function gate, Equip_TattooStoneInlay, instead of the stone
        // one.
        if (roleLv < EquipUtil.GetEquipFuncLevelLimit(EquipUtil.Equip_TattooStoneInlay, out limit))
        {
            return false;
        }
        for (int i = 0; i < (int)Equip_Part.Equip_Part_Max; ++i)
        {
            if (IsCanInlayEquipTattooStone(i))
            {
                result = true;
                break;
            }
        }
        return result;
    }
    /// <summary>
    /// 指定部位是否可以镶嵌纹章
    /// </summary>
    /// <returns></returns>
    public bool IsCanInlayEquipTattooStone(int equipPart)
    {
        bool result = false;
        int roleLv = RoleControl.SelfData != null ? RoleControl.SelfData._level : 0;
        int limit = 0;
        if (roleLv < EquipUtil.GetEquipFuncLevelLimit(EquipUtil.Equip_TattooStoneInlay, out limit))
        {
            return false;
        }
        int hole_index = 0;
        // Tattoo holes use the hole count for StoneUtil.Tattoo rather than GetMaxHoleNum(1).
        for (hole_index = 0; hole_index < StoneUtil.GetMaxHoleNum(StoneUtil.Tattoo); ++hole_index)
        {
            if (IsCanInlayTattooStoneByEquipPartAndHold(equipPart, hole_index))
            {
                result = true;
                break;
            }
        }
        return result;
    }
    /// <summary>
    /// 指定部位指定孔是否可以镶嵌纹章
    /// </summary>
    /// <returns></returns>
    public bool IsCanInlayTattooStoneByEquipPartAndHold(int equipPart, int hold_index)
    {
        bool result = false;
        int roleLv = RoleControl.SelfData != null ? RoleControl.SelfData._level : 0;
        int limit = 0;
        if (roleLv < EquipUtil.GetEquipFuncLevelLimit(EquipUtil.Equip_TattooStoneInlay, out limit))
        {
            return false;
        }
        BagModel bagModel = ModelManager.Get<BagModel>();
        EquipGridData equipGridInfo = EquipUtil.GetEquipGridInfo(equipPart);
        ItemInfo itemInfo = bagModel.Equip.GetItem(equipPart);

        if (equipGridInfo != null && itemInfo != null)
        {
            List<ItemInfo> stoneList = EquipUtil.GetPackStoneList(equipPart, StoneUtil.Tattoo);
            // Tattoo stones come from a separate per-part map, so stone and tattoo holes never
            // share indices.
            Dictionary<int, game_common.net_msg.StoneInfo> stoneHoldDic = bagModel.Equip.GetGridTattooStones(equipPart);
            if (stoneHoldDic != null)
            {
                StoneInfo si = null;
                stoneHoldDic.TryGetValue(hold_index, out si);
                int ownerRank;
                // Tattoo holes open by the part's rank instead of by level or VIP. The out rank is
                // not used.
                bool isOpenByCondition = EquipUtil.IsStoneGridOpenRank(equipPart, hold_index, out ownerRank);
                // An entry whose item_id is 0 also counts as empty here, unlike the stone check,
                // which needs the entry to be absent.
                if (isOpenByCondition && (si == null || si.item_id == 0))
                {
                    if (stoneList.Count > 0)
                    {
                        result = true;
                    }
                }
            }
            else
            {
                int ownerRank;
                bool isOpenByCondition = EquipUtil.IsStoneGridOpenRank(equipPart, hold_index, out ownerRank);
                if (isOpenByCondition)
                {
                    if (stoneList.Count > 0)
                    {
                        result = true;
                    }
                }
            }
        }

        return result;
    }

    /// <summary>
    /// 是否可以纹章升级
    /// </summary>
    /// <returns></returns>
    public bool IsCanUpgradeTattooStone()
    {
        bool result = false;
        int roleLv = RoleControl.SelfData != null ? RoleControl.SelfData._level : 0;
        int limit = 0;
        if (roleLv < EquipUtil.GetEquipFuncLevelLimit(EquipUtil.Equip_TattooStoneInlay, out limit))
        {
            return false;
        }
        for (int i = 0; i < (int)Equip_Part.Equip_Part_Max; ++i)
        {
            if (IsCanUpgradeEquipTattooStone(i))
            {
                result = true;
                break;
            }
        }
        return result;
    }
    /// <summary>
    /// 指定部位，是否可以纹章升级
    /// </summary>
    /// <returns></returns>
    public bool IsCanUpgradeEquipTattooStone(int equipPart)
    {
        bool result = false;
        int roleLv = RoleControl.SelfData != null ? RoleControl.SelfData._level : 0;
        int limit = 0;
        if (roleLv < EquipUtil.GetEquipFuncLevelLimit(EquipUtil.Equip_TattooStoneInlay, out limit))
        {
            return false;
        }
        int hole_index = 0;
        for (hole_index = 0; hole_index < StoneUtil.GetMaxHoleNum(StoneUtil.Tattoo); ++hole_index)
        {
            if (IsCanUpgradeTattooStoneHold(equipPart, hole_index))
            {
                result = true;
                break;
            }
        }
        return result;
    }

    /// <summary>
    /// 获取当前纹章升级还差几个低级纹章
    /// </summary>
    /// <param name="equipPart"></param>
    /// <param name="hole_index"></param>
    /// <param name="needBaseStoneNum"></param>
    /// <param name="needMoneyType"></param>
    /// <param name="needMoneyNum"></param>
    /// <returns></returns>
    public void GetUpgradeTattooStoneLackBaseStoneInfo(int equipPart, int hole_index, out int needBaseStoneNum, out int needMoneyType, out int needMoneyNum)
    {
        // Same computation as GetUpgradeStoneLackBaseStoneInfo, but with the tattoo hole lookup
        // and the tattoo material count.
        needBaseStoneNum = 0;
        needMoneyType = MoneyType.Gold;
        needMoneyNum = -1;

        StoneInfo holdStoneInfo = StoneUtil.GetStonInfoByHold_Tattoo(equipPart, hole_index);
        if (holdStoneInfo == null)
        {
            return;
        }

        List<ItemPos> itemposList = new List<ItemPos>();

        int upgradeMatNum = StoneUtil.GetStoneUpgradeMatNum(StoneUtil.Tattoo);
        int startBaseCount = upgradeMatNum - 1;
        int baseStoneID = 0;
        int startBaseNum = EquipUtil.GetStoneItemPos(holdStoneInfo.item_id, startBaseCount, itemposList, out baseStoneID, StoneUtil.Tattoo);

        int needMoney = 0;
        int moneyType = MoneyType.Gold;
        int stoneType = StoneUtil.StoneType(holdStoneInfo);
        int startStoneID = StoneUtil.GetStartStoneID(stoneType);
        ConfigItemstone starMat = ConfigManager.GetConfig<ConfigItemstone>(baseStoneID);
        int needBaseStoneNum_tmp = baseStoneID == startStoneID ? startBaseNum : (int)Mathf.Pow(upgradeMatNum, starMat.Level - 1) * startBaseNum;

        if (needBaseStoneNum_tmp > 0)
        {
            int shopID = ModelManager.Get<StoreModel>().GetShopId(startStoneID);
            if (shopID != 0)
            {
                ConfigShopconfig shopCfg = ConfigManager.GetConfig<ConfigShopconfig>(shopID);
                if (shopCfg != null)
                {
                    needMoney = needBaseStoneNum_tmp * shopCfg.Price;
                    moneyType = shopCfg.MoneyType;
                }
            }
        }
        needMoneyType = moneyType;
        needMoneyNum = needMoney;
        needBaseStoneNum = needBaseStoneNum_tmp;
    }

    /// <summary>
    /// 指定部位，指定孔，是否可以纹章升级
    /// </summary>
    /// <returns></returns>
    public bool IsCanUpgradeTattooStoneHold(int equipPart, int hole_index)
    {
        int roleLv = RoleControl.SelfData != null ? RoleControl.SelfData._level : 0;
        int limit = 0;
        if (roleLv < EquipUtil.GetEquipFuncLevelLimit(EquipUtil.Equip_TattooStoneInlay, out limit))
        {
            return false;
        }
        bool result = false;
        StoneInfo holdStoneInfo = StoneUtil.GetStonInfoByHold_Tattoo(equipPart, hole_index);
        // The template is tested for null first, so a hole whose stone has no template returns
        // false instead of being dereferenced.
        if (holdStoneInfo == null 
            || StoneUtil.StoneTemplate(holdStoneInfo) == null 
            || (StoneUtil.StoneTemplate(holdStoneInfo) != null  && StoneUtil.StoneTemplate(holdStoneInfo).NextLevelStoneId <= 0))
        {
            return result;
        }
        List<ItemInfo> holdList = EquipUtil.GetPackHightLevelStoneListBySubType(StoneUtil.StoneType(holdStoneInfo), holdStoneInfo.item_id);
        if (holdList.Count > 0)
        {
            result = true;
        }
        return result;
    }


    /// <summary>
    /// 是否可打造装备
    /// </summary>
    /// <returns></returns>
    public bool IsCanForgeSuit()
    {
        int roleLv = RoleControl.SelfData != null ? RoleControl.SelfData._level : 0;
        int limit = 0;
        if (roleLv < EquipUtil.GetEquipFuncLevelLimit(EquipUtil.Equip_Suit, out limit))
        {
            return false;
        }
        // Tries suit types in the order 1, 3, 2 and stops at the first that succeeds. Any one of
        // them is enough.
        bool result = IsCanForgeSuitByType(EquipUtil.SUIT_TYPE_1) ||
        IsCanForgeSuitByType(EquipUtil.SUIT_TYPE_3) ||
        IsCanForgeSuitByType(EquipUtil.SUIT_TYPE_2);
        return result;
    }

    /// <summary>
    /// 是否可打造装备
    /// 备注:装备位为戒指时，需要左右都能
    /// </summary>
    /// <returns></returns>
    public bool IsCanForgeSuitByType(int toSuitType)
    {
        int equipType = EquipUtil.Equip_Suit;
        int roleLv = RoleControl.SelfData != null ? RoleControl.SelfData._level : 0;
        int limit = 0;
        if (roleLv < EquipUtil.GetEquipFuncLevelLimit(equipType, out limit))
        {
            return false;
        }
        bool result = false;
        BagModel bagModel = ModelManager.Get<BagModel>();
        // Only the bag room is scanned, so equipped items are never forging candidates here. A
        // missing room gives false.
        ItemRoom bagRoom = bagModel.GetRoom(ModelConst.Room_Type_Bag);
        if (bagRoom == null)
        {
            return result;
        }
        // Shared buffer refilled on each call. It keeps this call's candidates until the next call
        // clears it.
        _tempEquipList.Clear();
        bagRoom.Foreach((slot, info) =>
        {
            if (info == null)
            {
                return;
            }
            ItemEquipInfo equipInfo = info as ItemEquipInfo;
            // Keeps only EQUIP-type equipment whose template and part type
            // EquipUtil.IsCanForgeSuit accepts for the target suit type.
            if (equipInfo == null || info.template.Type != ItemTableType.EQUIP)
            {
                return;
            }
            if (!EquipUtil.IsCanForgeSuit(toSuitType, equipInfo.templateId, (info.template as ConfigItemequip).PartType))
            {
                return;
            }
            _tempEquipList.Add(equipInfo);
        });
        for (int i = 0; i < _tempEquipList.Count; ++i)
        {
            if (IsCanForgeSuitByItem(toSuitType, _tempEquipList[i]))
            {
                result = true;
                break;
            }
        }
        return result;
    }
    /// <summary>
    /// 是否可打造装备
    /// </summary>
    /// <returns></returns>
    /// 备注:装备位为戒指时，需要左右都能
    public bool IsCanForgeSuitByItem(int toSuitType, ItemEquipInfo itemInfo)
    {
        int equipType = EquipUtil.Equip_Suit;
        int roleLv = RoleControl.SelfData != null ? RoleControl.SelfData._level : 0;
        int limit = 0;
        if (roleLv < EquipUtil.GetEquipFuncLevelLimit(equipType, out limit))
        {
            return false;
        }
        if (itemInfo == null || itemInfo.equipInfo == null)
        {
            return false;
        }
        ConfigItemequip tempCfg = itemInfo.template as ConfigItemequip;

        // EquipSuitMakeId is read by suit type: index 0 for type 1, index 1 for type 2, index 2
        // for type 3. GetToSuitList yields suit ids in the same order, so both lists need at least
        // that many entries.
        List<int> suitMakeIdList = tempCfg.EquipSuitMakeId;
        List<int> suitIdList = EquipUtil.GetToSuitList(suitMakeIdList);
        //1、查看能不能打造该套装
        if (toSuitType == EquipUtil.SUIT_TYPE_NONE)
        {
            return false;
        }
        uint suitId = itemInfo.equipInfo.suit_id;
        // The item's current suit type is mapped to an order value. If that order is above the
        // target type, forging would lower the suit, so it is refused.
        int itemSuitType = EquipUtil.GetSuitTypeBySuitId((int)suitId);
        //降低套装级别
        if (EquipUtil.ChangeSuitTypeToOrder(itemSuitType) > toSuitType)
        {
            return false;
        }
        int toSuitId = 0;
        int toSuitMakeId = 0;
        // A target outside the three known types leaves both ids at 0.
        if (toSuitType == EquipUtil.SUIT_TYPE_1)
        {
            toSuitId = suitIdList[0];
            toSuitMakeId = suitMakeIdList[0];
        }
        else if (toSuitType == EquipUtil.SUIT_TYPE_2)
        {
            toSuitId = suitIdList[1];
            toSuitMakeId = suitMakeIdList[1];
        }
        else if (toSuitType == EquipUtil.SUIT_TYPE_3)
        {
            toSuitId = suitIdList[2];
            toSuitMakeId = suitMakeIdList[2];
        }

        //2、查看材料
        EquipModel equipModel = ModelManager.Get<EquipModel>();
        ConfigEquipsuitmake suitmakeCfg = equipModel.GetEquipSuitMakeConfig(toSuitMakeId);
        ConfigEquipsuit emptySuitCfg = ConfigManager.GetConfig<ConfigEquipsuit>(toSuitId);
        // Forging into the suit the item already has is refused.
        if (itemInfo.equipInfo.suit_id == toSuitId)
        {
            return false;
        }

        //高级套装不可再被替换
        if (EquipUtil.IsHightLevelSuit(toSuitMakeId, itemInfo))
        {
            return false;
        }
        // Type 2 needs a prior suit. Parts for which Is1To6Part(slot + 1) holds must already be
        // type 3, and other parts type 1. Every branch also needs extendAttrMap.Count of at least
        // StarRequest and quality of at least QualityRequest.
        if (toSuitType == EquipUtil.SUIT_TYPE_2)
        {
            //检查是不是6或7
            if (EquipUtil.Is1To6Part(itemInfo.slot + 1))
            {
                bool meetsRequest = itemInfo.IsAssignSuit(EquipUtil.SUIT_TYPE_3) && itemInfo.extendAttrMap.Count >= emptySuitCfg.StarRequest && !(itemInfo.quality < emptySuitCfg.QualityRequest);
                if (!meetsRequest)
                {
                    return false;
                }
            }
            else
            {
                //1到5的特殊情况
                bool meetsRequest = itemInfo.IsAssignSuit(EquipUtil.SUIT_TYPE_1) && itemInfo.extendAttrMap.Count >= emptySuitCfg.StarRequest && !(itemInfo.quality < emptySuitCfg.QualityRequest);
                if (!meetsRequest)
                {
                    return false;
                }
            }
        }
        //检查从1
        else if (toSuitType == EquipUtil.SUIT_TYPE_3)
        {
            // Type 3 needs the item to be type 1 already, plus the same star and quality
            // thresholds. Type 1 has no prerequisite suit.
            bool meetsRequest = itemInfo.IsAssignSuit(EquipUtil.SUIT_TYPE_1) && itemInfo.extendAttrMap.Count >= emptySuitCfg.StarRequest && !(itemInfo.quality < emptySuitCfg.QualityRequest);
            if (!meetsRequest)
            {
                return false;
            }
        }

        //检查材料
        List<int> productCostLess = equipModel.CheckMatEngouch(suitmakeCfg.Cost);
        // Materials are checked last, against the make config's Cost rows, and any shortfall
        // refuses.
        if (productCostLess.Count > 0)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// 指定部位，装备是否可以洗练
    /// </summary>
    /// <returns></returns>
    public bool IsCanRefineByEquipPart(int equipPart)
    {
        int roleLv = RoleControl.SelfData != null ? RoleControl.SelfData._level : 0;
        int limit = 0;
        if (roleLv < EquipUtil.GetEquipFuncLevelLimit(EquipUtil.Equip_Refine, out limit))
        {
            return false;
        }
        // Each part also has its own level limit on top of the refine function gate.
        int limitPartLv = EquipUtil.GetEquipPartRefineLevelLimit(equipPart);
        if (roleLv < limitPartLv)
        {
            return false;
        }

        //存数据的位置从0开始，equipPart+1
        BagModel bagModel = ModelManager.Get<BagModel>();
        ItemInfo itemInfo = bagModel.Equip.GetItem(equipPart);
        if (null == itemInfo)
        {
            return false;
        }
        EquipGridData equipGridInfo = EquipUtil.GetEquipGridInfo(equipPart);
        if (equipGridInfo != null)
        {
            // Refining is offered only when every unlocked extended attribute is white. One
            // unlocked non-white attribute returns false, while locked indices and null entries
            // are skipped.
            SyncMap extMap = equipGridInfo.extendattrlist;
            if (extMap != null && extMap.count > 0)
            {
                System.Collections.Generic.Dictionary<object, object>.Enumerator iterator = extMap.GetMapIEnumerator();
                while (iterator.MoveNext())
                {
                    int index = (int)iterator.Current.Key;
                    EquipExtendData ed = (EquipExtendData)iterator.Current.Value;
                    if (!EquipUtil.GetCurRefineLockIndexList().Contains(index) && ed != null)
                    {
                        EquipExtendData attr = ed;
                        if (attr.quality != EquipUtil.Quality_White)
                        {
                            return false;
                        }
                    }
                }
            }
        }
        ConfigConstconfig constCfg = ConfigManager.GetConfig<ConfigConstconfig>(718);
        string costStr = constCfg.ConstList;
        // The ConstList of const 718 is wrapped in braces so FormatStr2Int2D parses it into
        // [itemId, count] rows.
        costStr = string.Format("{0}{1}{2}", "{", costStr, "}");
        var costInfo = StringUtil.FormatStr2Int2D(costStr);
        int lockCount = 0;
        lockCount = EquipUtil.GetRefineLockMatNum(EquipUtil.GetCurRefineLockIndexList().Count);
        // The material cost of the current locks is added to the first row's count. With count 2
        // and a lock cost of 1, the check needs 3 of that item.
        costInfo[0][1] += lockCount;
        List<int> cannotCostm = CheckMatEngouch(costInfo);
        if (cannotCostm.Count > 0)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// 是否能洗练
    /// </summary>
    /// <returns></returns>
    public bool IsCanRefine()
    {
        int roleLv = RoleControl.SelfData != null ? RoleControl.SelfData._level : 0;
        int limit = 0;
        if (roleLv < EquipUtil.GetEquipFuncLevelLimit(EquipUtil.Equip_Refine, out limit))
        {
            return false;
        }
        bool result = false;
        // Stops at the first refinable part.
        for (int i = 0; i < (int)Equip_Part.Equip_Part_Max; ++i)
        {
            if (IsCanRefineByEquipPart(i))
            {
                result = true;
                break;
            }
        }
        return result;
    }

    /// <summary>
    /// 装备部位是否拥有高级追加属性
    /// </summary>
    /// <param name="equipPart"></param>
    /// <returns></returns>
    public bool HasHightLevelAttribute(int equipPart)
    {
        bool result = false;
        // True when any unlocked extended attribute has quality at or above Quality_Yellow. Locked
        // indices and null entries are ignored, and missing grid data gives false.
        EquipGridData equipGridInfo = EquipUtil.GetEquipGridInfo(equipPart);
        if (equipGridInfo != null)
        {
            BagModel bagModel = ModelManager.Get<BagModel>();
            ItemInfo itemInfo = bagModel.Equip.GetItem(equipPart);
            SyncMap extMap = equipGridInfo.extendattrlist;
            if (extMap != null && extMap.count > 0)
            {
                var iterator = extMap.GetMapIEnumerator();
                while (iterator.MoveNext())
                {
                    int index = (int)iterator.Current.Key;
                    EquipExtendData ed = (EquipExtendData)iterator.Current.Value;
                    if (!EquipUtil.GetCurRefineLockIndexList().Contains(index) && ed != null)
                    {
                        EquipExtendData attr = ed;
                        if (attr.quality >= EquipUtil.Quality_Yellow)
                        {
                            result = true;
                            break;
                        }
                    }
                }
            }
        }
        return result;
    }

    /// <summary>
    /// 指定部位，装备的宝石是否可以洗练
    /// </summary>
    /// <returns></returns>
    public bool IsCanRefineStoneByEquipPart(int equipPart)
    {
        bool result = false;
        BagModel bagModel = ModelManager.Get<BagModel>();

        int roleLv = RoleControl.SelfData != null ? RoleControl.SelfData._level : 0;
        int limit = 0;
        if (roleLv < EquipUtil.GetEquipFuncLevelLimit(EquipUtil.Equip_StoneRefine, out limit))
        {
            return false;
        }
        // A part with no stone in any hole cannot refine stones.
        if (!HasInlayAnyStoneHold(equipPart))
        {
            return false;
        }
        EquipGridData equipGridInfo = EquipUtil.GetEquipGridInfo(equipPart);
        ItemInfo itemInfo = bagModel.Equip.GetItem(equipPart);
        int curLevelMaxNeedExtAttrNum;
        if (equipGridInfo != null && itemInfo != null)
        {
            // Eligibility of the equipped item comes from IsRightEquipForStoneRefine. Its out
            // count is not used.
            bool isRightEquip = StoneUtil.IsRightEquipForStoneRefine(itemInfo, out curLevelMaxNeedExtAttrNum);
            if (!isRightEquip)
            {
                return false;
            }
            int needExp = StoneUtil.GetStoneRefineNextLevelNeedExt(equipPart);
            // A required exp of 0 is treated as no next level, so the result is false.
            if (needExp == 0)
            {
                return false;
            }
            int havedExp = (int)equipGridInfo.stone_refine_exp;
            int costCfgID = StoneUtil.GetStoneRefineConstIdByEquipPart(equipPart);
            string costStr = ConfigManager.GetConfig<ConfigConstconfig>(costCfgID).ConstList;
            List<List<int>> costInfo = StringUtil.FormatStr2Int2D(costStr);
            // Exp is summed over every [itemId, expPerItem] row as owned count times exp. With 50
            // stored, 3 items worth 20 each and 100 needed: 50 + 60 = 110, which is enough.
            int toalExtExp = 0;
            for (int index = 0; index < costInfo.Count; ++index)
            {
                int costNum = BagModel.NumOwn(costInfo[index][0]);
                toalExtExp += costNum * costInfo[index][1];
            }
            if (havedExp + toalExtExp >= needExp)
            {
                result = true;
            }
        }
        return result;
    }
    /// <summary>
    /// 装备的宝石是否能洗练
    /// </summary>
    /// <returns></returns>
    public bool IsCanRefineStone()
    {
        bool result = false;
        int roleLv = RoleControl.SelfData != null ? RoleControl.SelfData._level : 0;
        int limit = 0;
        if (roleLv < EquipUtil.GetEquipFuncLevelLimit(EquipUtil.Equip_StoneRefine, out limit))
        {
            return false;
        }
        for (int i = 0; i < (int)Equip_Part.Equip_Part_Max; ++i)
        {
            if (IsCanRefineStoneByEquipPart(i))
            {
                result = true;
                break;
            }
        }
        return result;
    }

    /// <summary>
    /// 是否有镶嵌宝石
    /// </summary>
    /// <param name="equipPart"></param>
    /// <returns></returns>
    public bool HasInlayAnyStoneHold(int equipPart)
    {
        bool result = false;
        int hole_index = 0;
        // Stops at the first inlaid hole. The hole count comes from GetMaxHoleNum(1), as in the
        // stone inlay checks.
        for (hole_index = 0; hole_index < StoneUtil.GetMaxHoleNum(1); ++hole_index)
        {
            if (StoneUtil.HasInlayTheHold(equipPart, hole_index))
            {
                result = true;
                break;
            }
        }
        return result;
    }
    
    /// <summary>
    /// 同部位是否能进阶
    /// </summary>
    /// <returns></returns>
    public bool IsCanAdvanceByPart(int equipPart)
    {
        int roleLv = RoleControl.SelfData != null ? RoleControl.SelfData._level : 0;
        int limit = 0;
        if (roleLv < EquipUtil.GetEquipFuncLevelLimit(EquipUtil.Equip_Advance, out limit))
        {
            return false;
        }
        BagModel bagModel = ModelManager.Get<BagModel>();
        ItemInfo itemInfo = bagModel.Equip.GetItem(equipPart);
        if (null == itemInfo)
        {
            return false;
        }
        ConfigItemequip cfg = itemInfo.template as ConfigItemequip;
        // The compose row must match the equipped item's part type, rank, extended attribute count
        // and quality. No matching row means no advance.
        ConfigEquipcompose composeCfg = EquipComposeUtil.GetComposeBaseDataBy(EquipComposeUtil.ComposeType_JewelryAdvance, cfg.PartType, cfg.Rank, cfg.ExtendAttrNum, cfg.Quality);
        if (composeCfg == null)
        {
            return false;
        }
        if (composeCfg != null)
        {
            // Advancing checks only the ExtraCost materials.
            List<int> cannotCostm = CheckMatEngouch(composeCfg.ExtraCost);
            if (cannotCostm.Count > 0)
            {
                return false;
            }
        }
        
        return true;
    }
    /// <summary>
    /// 是否能进阶
    /// </summary>
    /// <returns></returns>
    public bool IsCanAdvance()
    {
        int roleLv = RoleControl.SelfData != null ? RoleControl.SelfData._level : 0;
        int limit = 0;
        if (roleLv < EquipUtil.GetEquipFuncLevelLimit(EquipUtil.Equip_Advance, out limit))
        {
            return false;
        }
        // Only the left and right ring parts are checked. Either one is enough.
        return IsCanAdvanceByPart((int)Equip_Part.Equip_Ring_Left) || IsCanAdvanceByPart((int)Equip_Part.Equip_Ring_Right);
    }

    /// <summary>
    /// 是否能升星
    /// </summary>
    /// <returns></returns>
    public bool IsCanUpStarByPart(int equipPart)
    {
        int roleLv = RoleControl.SelfData != null ? RoleControl.SelfData._level : 0;
        int limit = 0;
        if (roleLv < EquipUtil.GetEquipFuncLevelLimit(EquipUtil.Equip_UpStar, out limit))
        {
            return false;
        }
        BagModel bagModel = ModelManager.Get<BagModel>();
        ItemInfo itemInfo = bagModel.Equip.GetItem(equipPart);
        if (null == itemInfo)
        {
            return false;
        }
        ConfigItemequip cfg = itemInfo.template as ConfigItemequip;

        // Same lookup as the advance check, but with the upgrade compose type.
        ConfigEquipcompose composeCfg = EquipComposeUtil.GetComposeBaseDataBy(EquipComposeUtil.ComposeType_JewlryUpgrade, cfg.PartType, cfg.Rank, cfg.ExtendAttrNum, cfg.Quality);
        if (composeCfg == null)
        {
            return false;
        }

        if (composeCfg != null)
        {
            List<int> cannotCostm = CheckMatEngouch(composeCfg.ExtraCost);
            if (cannotCostm.Count > 0)
            {
                return false;
            }
            // Besides materials, star-up needs at least ExtraEquipNum pieces of bag equipment
            // matching ExtraEquipCost.
            List<ItemEquipInfo> productEquipCostLess = EquipComposeUtil.GetPackEquipsBy(composeCfg.ExtraEquipCost);
            int productEquipNum = productEquipCostLess.Count;
            if (productEquipNum < composeCfg.ExtraEquipNum)
            {
                return false;
            }
        }

        return true;
    }
    /// <summary>
    /// 是否能升星
    /// </summary>
    /// <returns></returns>
    public bool IsCanUpStar()
    {
        int roleLv = RoleControl.SelfData != null ? RoleControl.SelfData._level : 0;
        int limit = 0;
        if (roleLv < EquipUtil.GetEquipFuncLevelLimit(EquipUtil.Equip_UpStar, out limit))
        {
            return false;
        }
        // As with advancing, only the two ring parts are checked.
        return IsCanUpStarByPart((int)Equip_Part.Equip_Ring_Left) || IsCanUpStarByPart((int)Equip_Part.Equip_Ring_Right);
    }

    /// <summary>
    /// 检查铸灵条件是否满足
    /// </summary>
    /// <param name="zhuLingId"></param>
    /// <returns></returns>
    public bool IsBuildSoulAttachCondition(int zhuLingId)
    {
        if (_ironSimthSoultowerModel == null)
        {
            _ironSimthSoultowerModel = ModelManager.Get<IronSmithSoulTowerModel>();
        }
        // Returns true when the config is missing or every [towerId, stars] condition is met. It
        // becomes false at the first tower place whose star count is below the requirement.
        bool isForbiden = true;
        ConfigEquipzhuling cfg = GetEquipZhuLingBaseDataById(zhuLingId);
        if (cfg != null)
        {
            List<List<int>> config = cfg.Condition;
            for (int i = 0; i < config.Count; ++i)
            {
                ConfigSoulstower towerConfig = ConfigManager.GetConfig<ConfigSoulstower>(config[i][0]);
                int star = _ironSimthSoultowerModel.GetStarByFloorAndPlace(towerConfig.ChapterName, towerConfig.Place);
                if (star < config[i][1])
                {
                    isForbiden = false;
                    break;
                }
            }
        }
        
        return isForbiden;
    }

    /// <summary>
    /// 指定部位是否可以铸灵
    /// </summary>
    /// <returns></returns>
    public bool IsCanBuildSoul(int equipPart)
    {
        // Soul casting is gated by completing the career transfer whose id is the ConstValue of
        // const config 736, not by role level.
        int chapternameBuild = (int)(ConfigManager.GetConfig<ConfigConstconfig>(736)).ConstValue;
        bool isChapterNamePass = ModelManager.Get<TransferModel>().IsCareerTransferFinish(chapternameBuild);
        if (!isChapterNamePass)
        {
            return false;
        }
        // result starts as whether the part holds equipment. Each later check can only clear it
        // and never sets it back to true.
        bool result = (ModelManager.Get<BagModel>().Equip.GetItem(equipPart) as ItemEquipInfo) == null ? false : true;

        //存数据的位置从0开始，equipPart+1
        EquipGridData equipGridInfo = EquipUtil.GetEquipGridInfo(equipPart);
        if (equipGridInfo != null)
        {
            int nextZhuLingId = 0;
            // zhuling_id 0 means nothing has been cast yet, so the next step is rank 1 level 1 of
            // this part. Otherwise it is the NextId of the current row.
            if (equipGridInfo.zhuling_id == 0)
            {
                nextZhuLingId = GetEquipZhuLingBaseDataBy(equipPart, 1, 1).ID;
            }
            else
            {
                nextZhuLingId = GetEquipZhuLingBaseDataById((int)equipGridInfo.zhuling_id).NextId;
            }
            //检查条件
            if (!IsBuildSoulAttachCondition(nextZhuLingId))
            {
                result = false;
            }
            //检查材料
            ConfigEquipzhuling cfg = GetEquipZhuLingBaseDataById(nextZhuLingId);
            if (cfg == null)
            {
                result = false;
            }
            if (cfg != null)
            {
                // Only the first Cost row is compared with the owned count.
                int ownCount = BagModel.NumOwn(cfg.Cost[0][0]);
                int costCount = cfg.Cost[0][1];
                if (ownCount < costCount)
                {
                    result = false;
                }
            }
        }
        else
        {
            // Missing grid data gives false whatever the equipped item.
            result = false;
        }
        return result;
    }

    /// <summary>
    /// 是否可以铸灵
    /// </summary>
    /// <returns></returns>
    public bool IsCanBuildSoul()
    {
        bool result = false;
        for (int i = 0; i < (int)Equip_Part.Equip_Part_Max; ++i)
        {
            if (IsCanBuildSoul(i))
            {
                result = true;
                break;
            }
        }
        return result;
    }

    /// <summary>
    /// 检查锻魂条件是否满足
    /// </summary>
    /// <param name="duanHunId"></param>
    /// <returns></returns>
    public bool IsRefineSoulAttachCondition(int duanHunId)
    {
        if (_ironSimthSoultowerModel == null)
        {
            _ironSimthSoultowerModel = ModelManager.Get<IronSmithSoulTowerModel>();
        }
        bool isForbiden = true;
        // Same rule as IsBuildSoulAttachCondition, read from the duanhun table: true unless some
        // tower place has fewer stars than required.
        ConfigEquipduanhun cfg = GetEquipDuanHunBaseDataById(duanHunId);
        if (cfg != null)
        {
            List<List<int>> config = cfg.Condition;
            for (int i = 0; i < config.Count; ++i)
            {
                ConfigSoulstower towerConfig = ConfigManager.GetConfig<ConfigSoulstower>(config[i][0]);
                int star = _ironSimthSoultowerModel.GetStarByFloorAndPlace(towerConfig.ChapterName, towerConfig.Place);
                if (star < config[i][1])
                {
                    isForbiden = false;
                    break;
                }
            }
        }

        return isForbiden;
    }

    /// <summary>
    /// 检查指定部位是否可以锻魂
    /// </summary>
    /// <returns></returns>
    public bool IsCanRefineSoul(int equipPart)
    {
        // Always returns false, so IsCanRefineSoul() is false for every part.
        return false;
    }

    public bool IsCanRefineSoul()
    {
        bool result = false;
        for (int i = 0; i < (int)Equip_Part.Equip_Part_Max; ++i)
        {
            if (IsCanRefineSoul(i))
            {
                result = true;
                break;
            }
        }
        return result;
    }

    /// <summary>
    /// Chat-shown grid data of other players, keyed by a string the caller chooses. Entries are
    /// only added or replaced here, never removed.
    /// </summary>
    private Dictionary<string, PlayerChatShowEquipGridAllData> _otherPlayerEquipDynamicDatas = new Dictionary<string, PlayerChatShowEquipGridAllData>();
    /// <summary>
    /// 更新其他玩家装备动态数据
    /// </summary>
    /// <param name="data"></param>
    public void UpdateOtherEquipDynamicData(string key, PlayerChatShowEquipGridAllData data)
    {
        // Adds a new key or replaces the stored reference. The object itself is stored, not a
        // copy.
        if (_otherPlayerEquipDynamicDatas.ContainsKey(key) == false)
        {
            _otherPlayerEquipDynamicDatas.Add(key, data);
        }
        else
        {
            _otherPlayerEquipDynamicDatas[key] = data;
        }
    }

    /// <summary>
    /// 获取其他玩家装备动态数据
    /// </summary>
    /// <param name="key"></param>
    public PlayerChatShowEquipGridAllData GetOtherEquipDynamicData(string key)
    {
        PlayerChatShowEquipGridAllData data = null;
        // An unknown key returns null.
        if (_otherPlayerEquipDynamicDatas.TryGetValue(key, out data))
        {
            return data;
        }
        else
        {
            return null;
        }
    }

    /// <summary>
    /// Body equipment of other players by key. Each key keeps one list instance, which later
    /// updates refill.
    /// </summary>
    private Dictionary<string, List<ItemEquipInfo>> _otherPlayerBodyEquipDynamicDatas = new Dictionary<string, List<ItemEquipInfo>>();
    /// <summary>
    /// 更新其他玩家身体装备数据
    /// </summary>
    /// <param name="datas"></param>
    public void UpdateOtherBodyEquipDynamicData(string key, List<ItemEquipInfo> datas)
    {
        // An existing key keeps its list instance, which is cleared and refilled, so a list
        // obtained earlier from GetOtherBodyEquipDynamicDatas shows the new items. datas must not
        // be null.
        if (_otherPlayerBodyEquipDynamicDatas.ContainsKey(key) == true)
        {
            _otherPlayerBodyEquipDynamicDatas[key].Clear();
            for (int i = 0; i < datas.Count; i++)
            {
                _otherPlayerBodyEquipDynamicDatas[key].Add(datas[i]);
            }
        }
        else
        {
            // A new key gets a fresh list holding the same entries, so later changes to the datas
            // list itself do not reach it.
            List<ItemEquipInfo> itemInfoList = new List<ItemEquipInfo>();
            for (int i = 0; i < datas.Count; i++)
            {
                itemInfoList.Add(datas[i]);
            }
            _otherPlayerBodyEquipDynamicDatas.Add(key, itemInfoList);
        }
    }

    /// <summary>
    /// 获取其他玩家身上装备动态数据
    /// </summary>
    /// <param name="key"></param>
    public List<ItemEquipInfo> GetOtherBodyEquipDynamicDatas(string key)
    {
        List<ItemEquipInfo> bodyEquipDynamicDatasList = null;
        // Returns the stored list itself, or null for an unknown key.
        if (_otherPlayerBodyEquipDynamicDatas.TryGetValue(key, out bodyEquipDynamicDatasList))
        {
            return bodyEquipDynamicDatasList;
        }
        else
        {
            return null;
        }
    }

    /// <summary>
    /// 当前装备是否可以分解
    /// </summary>
    /// <param name="equipId"></param>
    /// <returns></returns>
    public bool IsCanDiassem(int equipId)
    {
        // Equipment counts as disassemblable exactly when a disassemble config exists for its id.
        ConfigEquipdisassemble cfg = ConfigManager.GetConfig<ConfigEquipdisassemble>(equipId);
        return cfg != null;
    }

    /// <summary>
    /// Candidate buffer for IsCanForgeSuitByType, cleared at the start of each call.
    /// </summary>
    private List<ItemEquipInfo> _tempEquipList = new List<ItemEquipInfo>();
}
