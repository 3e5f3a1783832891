/*
 * Derives holy-equipment suit state from the ten worn slots of the bag's holy-equip room and from
 * the suit config table. Worn pieces are grouped by star and sorted highest first. Walking that
 * list with a running count lets higher-star pieces count toward lower-star suits, which drives
 * both suit activation and the full-set check. CaculateAttrList adds the worn items' attributes to
 * the active suits' bonuses. GetActiveAttrList fills a shared active-ID list that
 * GetSuitEffectByStarNum later reads for highlighting, so the text reflects activation only as of
 * the last such call. Suit configs grouped by star, and the max-piece suit IDs, are cached on
 * first use.
 */
using System;
using System.Collections.Generic;
using BRIBETEC;

public class HolyEquipModel : ModelBase
{
    /// <summary>
    /// Constant config holding the unlock level, loaded on the first IsHolyEquipOpen call and then
    /// reused.
    /// </summary>
    private ConfigConstconfig _levelLimitData;
    /// <summary>
    /// Reused by GetBodyStarNumInfo on every call, so a list it returned earlier is cleared and
    /// refilled by the next call.
    /// </summary>
    private List<HolyEquipStarVo> _bodyStarList = new List<HolyEquipStarVo>();
    /// <summary>
    /// IDs of the currently active suits, at most one per piece count; refilled by
    /// GetActiveAttrList and read by GetSuitEffectByStarNum.
    /// </summary>
    private List<int> _hasActiveAttrList = new List<int>();
    /// <summary>
    /// Maps attribute id to summed value; CaculateAttrList reuses and returns this same instance.
    /// </summary>
    private Dictionary<int, int> _totalAttrDic = new Dictionary<int, int>();
    //套装总表
    private Dictionary<int, List<ConfigEquipholysuit>> _holySuitAllBaseDatas = new Dictionary<int, List<ConfigEquipholysuit>>();
    //每一套满星的基础ID
    private List<int> _holySuitBaseIds_maxStar = new List<int>();

    public HolyEquipModel()
    {
    }

    public override void Init()
    {
        base.Init();
    }

    public override void ClearOnChangeRole()
    {
    }

    //获取身上穿戴圣装星数 等于该星数+的数量
    public int GetBodyHolyEquipNumByStar(int starNum)
    {
        int count = 0;
        // Slots 0 through 9 of the worn holy-equip room are scanned, and empty slots are skipped.
        for (int i = 0; i < 10; i++)
        {
            ItemInfo item = ModelManager.Get<BagModel>().HolyEquip.GetItem(i);
            if (item != null)
            {
                ConfigItemholyequip cfg = item.template as ConfigItemholyequip;
                // Counts pieces at or above the given star, so a 7-star piece also counts when
                // asking for 6.
                if (cfg.StarNum >= starNum)
                {
                    count++;
                }
            }
        }
        return count;
    }

    public List<HolyEquipStarVo> GetBodyStarNumInfo()
    {
        _bodyStarList.Clear();
        // Maps star to the number of worn pieces with that star; for example, worn stars 6, 6, 5
        // give {6:2, 5:1}.
        Dictionary<int,int> dir = new Dictionary<int, int>();
        for (int i = 0; i < 10; ++i)
        {
            ItemInfo iifo = ModelManager.Get<BagModel>().HolyEquip.GetItem(i);
            if (iifo == null)
            {
                continue;
            }
            var equipCfg = iifo.template as ConfigItemholyequip;
            if (!dir.ContainsKey(equipCfg.StarNum))
            {
                dir.Add(equipCfg.StarNum, 1);
            }
            else
            {
                dir[equipCfg.StarNum] += 1;
            }
        }

        var it = dir.GetEnumerator();
        while (it.MoveNext())
        {
            var kv = it.Current;
            int star = kv.Key;
            int pieceCount = it.Current.Value;
            HolyEquipStarVo vo = new HolyEquipStarVo();
            vo.star = star;
            vo.num = pieceCount;
            _bodyStarList.Add(vo);
        }
        // Highest star first, so that in the cumulative walks of GetActiveAttrList and
        // IsAttachCondition each running count covers pieces at the current star or above.
        _bodyStarList.Sort((HolyEquipStarVo a, HolyEquipStarVo b) =>
        {
            int aStar = a.star;
            int bStar = b.star;
            return bStar.CompareTo(aStar);
        });
        return _bodyStarList;
    }


    public List<int> GetActiveAttrList()
    {
        _hasActiveAttrList.Clear();
        var bodyList = GetBodyStarNumInfo();
        List<int> activeIdCache = new List<int>();
        // Running total of pieces in the groups with higher stars than the current one.
        int lastCount = 0;
        for (int i = 0; i < bodyList.Count; ++i)
        {
            var info = bodyList[i];
            int star = info.star;
            // Pieces at this star or higher. For example, 4 six-star and 2 five-star pieces give 4
            // at star 6 and 6 at star 5, so a 6-piece five-star suit activates even though only
            // two pieces are five-star.
            int curAccumCount = lastCount + info.num;
            int pieceCount = info.num;
            // Only suit tiers at star values actually worn are tested; the returned list is shared
            // and is read fully here before the next call clears it.
            List<ConfigEquipholysuit> equipHolySuitList = GetEquipHolyListByStar(star);
            for (int j = 0; j < equipHolySuitList.Count; ++j)
            {
                ConfigEquipholysuit suitCfg = equipHolySuitList[j];
                if (curAccumCount >= suitCfg.SuitNum)
                {
                    activeIdCache.Add(suitCfg.ID);
                }
            }
            lastCount += pieceCount;
        }

        //多个板子中同星数相同可能加成的套装数目相同 如10个六星 可能会加成2个4件,导致可能会重复激活的 这里做一下判断
        List<int> suitNumCache = new List<int>();
        // activeIdCache is in descending star order, so for each piece count the first,
        // highest-star suit is kept. If both the six-star and the five-star 4-piece suits qualify,
        // only the six-star one is recorded.
        for (int i = 0; i < activeIdCache.Count; i++)
        {
            ConfigEquipholysuit config = GetHolySuitBaseDataById(activeIdCache[i]);
            if (!suitNumCache.Contains(config.SuitNum))
            {
                suitNumCache.Add(config.SuitNum);
                _hasActiveAttrList.Add(config.ID);
            }
        }

        return _hasActiveAttrList;
    }

    //这里会计算属性总和 已激活的(前缀已经激活的) + 基准的
    public Dictionary<int, int> CaculateAttrList(int includePercent = 1)
    {
        // The shared dictionary is cleared first, so a result returned by a previous call is
        // overwritten in place.
        _totalAttrDic.Clear();
        for (int i = 0; i < 10; ++i)
        {
            ItemInfo iifo = ModelManager.Get<BagModel>().HolyEquip.GetItem(i);
            if (iifo == null)
            {
                continue;
            }
            ConfigItemholyequip equipCfg = iifo.template as ConfigItemholyequip;
            // Each entry is an [attribute id, value] pair, and values with the same id add up; two
            // pieces each giving id 1 with 100 yield {1:200}.
            var ignoreIdList = equipCfg.BaseAttr;
            for (var j = 0; j < ignoreIdList.Count; j++)
            {
                var item = ignoreIdList[j];
                ConfigAttributedefinenew cfg = ConfigManager.GetConfig<ConfigAttributedefinenew>(item[0]);
                // With includePercent set to 0, attributes whose format is PERCENT are left out;
                // any other value keeps them.
                if (includePercent == 0 && cfg.attriFormat == ConfigAttributeType.PERCENT)
                {
                    continue;
                }
                if (!_totalAttrDic.ContainsKey(item[0]))
                {
                    _totalAttrDic.Add(item[0], item[1]);
                }
                else
                {
                    _totalAttrDic[item[0]] += item[1];
                }
            }

            // TiandaoAttr may be null, in which case only BaseAttr counts for this piece.
            var ignoreIdList2 = equipCfg.TiandaoAttr;
            if (ignoreIdList2 != null)
            {
                for (var j = 0; j < ignoreIdList2.Count; j++)
                {
                    var item = ignoreIdList2[j];
                    ConfigAttributedefinenew cfg = ConfigManager.GetConfig<ConfigAttributedefinenew>(item[0]);
                    if (includePercent == 0 &&
                        cfg.attriFormat == ConfigAttributeType.PERCENT)
                    {
                        continue;
                    }
                    if (!_totalAttrDic.ContainsKey(item[0]))
                    {
                        _totalAttrDic.Add(item[0], item[1]);
                    }
                    else
                    {
                        _totalAttrDic[item[0]] += item[1];
                    }
                }
            }

        }

        //已经激活的
        List<int> activeIdList = GetActiveAttrList();
        // Suit bonuses go on top of the item attributes, and calling GetActiveAttrList here also
        // refreshes the active list used for highlighting.
        for (int i = 0; i < activeIdList.Count; ++i)
        {
            var suitCfg = GetHolySuitBaseDataById(activeIdList[i]);
            for (int j = 0; j < suitCfg.Attributes.Count; ++j)
            {
                var item = suitCfg.Attributes[j];
                ConfigAttributedefinenew cfg = ConfigManager.GetConfig<ConfigAttributedefinenew>(item[0]);
                if (includePercent == 0 && cfg.attriFormat == ConfigAttributeType.PERCENT)
                {
                    continue;
                }
                if (!_totalAttrDic.ContainsKey(item[0]))
                {
                    _totalAttrDic.Add(item[0], item[1]);
                }
                else
                {
                    _totalAttrDic[item[0]] += item[1];
                }
            }
        }
        return _totalAttrDic;
    }

    private List<ConfigEquipholysuit> _tempEquipHolySuitList = new List<ConfigEquipholysuit>();

    //获取按星级分组的套装总表信息
    public Dictionary<int, List<ConfigEquipholysuit>> GetHolySuitAllBaseDatas()
    {
        // Built only while the cache is empty, so an empty config table means a rebuild attempt on
        // every call; within each star, suits keep config-table order.
        if (_holySuitAllBaseDatas.Count == 0)
        {
            List<ConfigBase> list = ConfigManager.GetConfigs<ConfigEquipholysuit>();
            for (int i = 0; i < list.Count; i++)
            {
                ConfigEquipholysuit cfg = list[i] as ConfigEquipholysuit;
                if (!_holySuitAllBaseDatas.ContainsKey(cfg.SuitStar))
                {
                    List<ConfigEquipholysuit> tmp = new List<ConfigEquipholysuit>() { cfg };
                    _holySuitAllBaseDatas.Add(cfg.SuitStar, tmp);
                }
                else
                {
                    _holySuitAllBaseDatas[cfg.SuitStar].Add(cfg);
                }
            }
        }
        return _holySuitAllBaseDatas;
    }

    //获取某个星级的套装总表信息
    public List<ConfigEquipholysuit> GetHolySuitBaseDatasByStarNum(int starNum)
    {
        GetHolySuitAllBaseDatas();
        List<ConfigEquipholysuit> outDatas = null;
        // outDatas stays null when no suit has this star.
        _holySuitAllBaseDatas.TryGetValue(starNum, out outDatas);
        return outDatas;
    }

    //获取套装名字
    public List<string> GetHolySuitNames()
    {
        List<string> result = new List<string>();
        var dataDic = GetHolySuitAllBaseDatas();
        var it = dataDic.GetEnumerator();
        while (it.MoveNext())
        {
            // One name per star group, taken from its first suit. The window pairs names[i] with
            // GetHolySuitBaseIds_MaxStar()[i], so both lists must come out in the same order.
            result.Add(it.Current.Value[0].Name);
        }
        return result;
    }

    public string GetSuitEffectByStarNum(int starNum)
    {
        List<ConfigEquipholysuit> dataList = GetHolySuitBaseDatasByStarNum(starNum);
        Dictionary<int, List<List<int>>> orginDataMap = new Dictionary<int, List<List<int>>>();
        Dictionary<int, int> orginIdMap = new Dictionary<int, int>();
        // Keyed by SuitNum, so two suits of the same star with equal piece counts would make
        // Dictionary.Add throw.
        for (int i = 0; i < dataList.Count; i++)
        {
            ConfigEquipholysuit cfg = dataList[i];
            orginDataMap.Add(cfg.SuitNum, cfg.Attributes);
            orginIdMap.Add(cfg.SuitNum, cfg.ID);
        }
        string resultStr = string.Empty;
        var it = orginDataMap.GetEnumerator();
        while (it.MoveNext())
        {
            string itemStr = string.Empty;
            int suitNum = it.Current.Key;
            // Each tier starts with the localized piece-count header and then has one line per
            // attribute; lines after the first are indented to line up under it.
            itemStr += string.Format(LanguageManager.GetWord(1000188), suitNum);
            var infoList = it.Current.Value;
            for (int i = 0; i < infoList.Count; ++i)
            {
                List<int> info = infoList[i];
                int attrId = info[0];
                int attrValue = info[1];
                string name = AttriUtil.GetAttriNameById(attrId);
                string value = AttriUtil.GetAttriValue(attrId, attrValue);
                itemStr += string.Format("{0}{1}+{2}", i == 0 ? "" : "            ", name, value);
                itemStr += "\n";
            }

            // A tier is wrapped in green rich-text color when its suit ID is in the active list
            // from the last GetActiveAttrList call.
            if (_hasActiveAttrList.Contains(orginIdMap[suitNum]))
            {
                itemStr = string.Format("<color=#098e2b>{0}</color>", itemStr);
            }

            itemStr += "\n";
            resultStr += itemStr;
        }

        return resultStr;

    }

    public List<int> GetHolySuitBaseIds_MaxStar()
    {
        List<int> baseIds = new List<int>();

        // Filled once: for each SuitId, the first config with SuitNum 10 supplies its ID, and
        // baseIds only tracks which SuitIds were already taken.
        if (_holySuitBaseIds_maxStar.Count == 0)
        {
            var list = ConfigManager.GetConfigs<ConfigEquipholysuit>();
            for (int i = 0; i < list.Count; ++i)
            {
                ConfigEquipholysuit cfg = list[i] as ConfigEquipholysuit;
                if (!baseIds.Contains(cfg.SuitId)
                    && cfg.SuitNum == 10)
                {
                    baseIds.Add(cfg.SuitId);
                    _holySuitBaseIds_maxStar.Add(cfg.ID);
                }
            }
        }

        return _holySuitBaseIds_maxStar;
    }

    public ConfigEquipholysuit GetHolySuitBaseDataById(int id)
    {
        ConfigEquipholysuit baseData = ConfigManager.GetConfig<ConfigEquipholysuit>(id);
        return baseData;
    }



    public List<ConfigEquipholysuit> GetEquipHolyListByStar(int star)
    {
        // The shared list is cleared on each call, so a caller must finish with the result before
        // calling again.
        _tempEquipHolySuitList.Clear();
        var list = ConfigManager.GetConfigs<ConfigEquipholysuit>();
        for (int i = 0; i < list.Count; ++i)
        {
            ConfigEquipholysuit cfg = list[i] as ConfigEquipholysuit;
            if (cfg.SuitStar == star)
            {
                _tempEquipHolySuitList.Add(cfg);
            }
        }
        return _tempEquipHolySuitList;
    }

    public Dictionary<int, List<List<int>>> GetSuitEffectByStarNumEx(int starNum, out Dictionary<int, int> actInfo)
    {
        List<ConfigEquipholysuit> dataList = GetHolySuitBaseDatasByStarNum(starNum);
        Dictionary<int, List<List<int>>> orginDataMap = new Dictionary<int, List<List<int>>>();
        Dictionary<int, int> orginIdMap = new Dictionary<int, int>();
        for (int i = 0; i < dataList.Count; i++)
        {
            ConfigEquipholysuit cfg = dataList[i];
            orginDataMap.Add(cfg.SuitNum, cfg.Attributes);
            orginIdMap.Add(cfg.SuitNum, cfg.ID);
        }
        // Hands back the same piece-count-keyed attribute and ID maps that GetSuitEffectByStarNum
        // builds, leaving formatting to the caller.
        actInfo = orginIdMap;
        return orginDataMap;
    }

    public string GetSuitNameByStar(int starNum)
    {
        List<ConfigEquipholysuit> dataList = GetHolySuitBaseDatasByStarNum(starNum);
        // Name of the first suit at this star, the same choice GetHolySuitNames makes.
        return dataList[0].Name;
    }

    //开启等级
    public bool IsHolyEquipOpen()
    {
        // Level stays 0 without self data, so the feature counts as closed unless the threshold is
        // 0 or less.
        int lev = 0;
        if (RoleControl.SelfData != null)
        {
            lev = RoleControl.SelfData._level;
        }
        if (_levelLimitData == null)
        {
            // Loaded once and kept in _levelLimitData for later calls.
            _levelLimitData = ConfigManager.GetConfig<ConfigConstconfig>(80101);
        }
        return lev >= (int)_levelLimitData.ConstValue;
    }

    public bool IsCanShowRedDot()
    {
        bool can = false;
        BagModel model = ModelManager.Get<BagModel>();
        var curRoom = model.GetRoom(ModelConst.Room_Type_HolyEquipBag);
        var itemList = curRoom.AllItems;
        for (int i = 0; i < itemList.Count; ++i)
        {
            ConfigItemholyequip cfg = itemList[i].template as ConfigItemholyequip;
            // Stops at the first item in the holy-equip bag room whose operate state is CanReplace
            // and whose level requirement is met.
            bool state = model.GetOperateState(cfg) == OperateState.CanReplace && ItemUtil.IsLevelOK(cfg);
            if (state)
            {
                can = true;
                break;
            }
        }
        return can;
    }

    public static int GetResModelId(int cfgId, int careerId)
    {
        int modelId = 0;
        ConfigEquipholysuit equipSuitCfg = ConfigManager.GetConfig<ConfigEquipholysuit>(cfgId);
        // Returns 0 when the suit config is missing or has no model for that career.
        if (equipSuitCfg != null && equipSuitCfg.ModelId.ContainsKey(careerId))
        {
            modelId = equipSuitCfg.ModelId[careerId];
        }
        return modelId;
    }

    public static int GetWingId(int cfgId)
    {
        int wingId = 0;
        ConfigEquipholysuit equipSuitCfg = ConfigManager.GetConfig<ConfigEquipholysuit>(cfgId);
        // Returns 0 when the suit config is missing.
        if (equipSuitCfg != null)
        {
            wingId = equipSuitCfg.WingId;
        }
        return wingId;
    }

    public bool IsAttachCondition(int targetStarNum, int conditionNum = 10)
    {
        bool isOk = false;
        List<HolyEquipStarVo> bodyList = GetBodyStarNumInfo();
        int lastCount = 0;
        for (int i = 0; i < bodyList.Count; ++i)
        {
            var info = bodyList[i];
            int star = info.star;
            int curAccumCount = lastCount + info.num;
            int pieceCount = info.num;
            // Uses the same descending cumulative walk and is true once a group at or above the
            // target star brings the running count to conditionNum. With target 5, 6 six-star plus
            // 4 five-star pieces give 6 and then 10, so true; 6 six-star plus 4 four-star pieces
            // fail because the four-star group is below the target.
            if (star >= targetStarNum && curAccumCount >= conditionNum)
            {
                isOk = true;
                break;
            }
            lastCount += pieceCount;
        }
        return isOk;
    }



}
