/*
 * Answers wing questions for the UI from two sources: config tables fetched through ConfigManager,
 * and the player's synced wing and rune data read through RoleControl. Config-based lists are
 * built lazily on first use and kept in fields for later calls. The synced-data properties re-read
 * the role on every access and return null, 0 or true when the data is absent. The Is... checks
 * combine both sources, comparing role level and BagModel counts against config costs.
 * CaculateAttribute and GetAllWingBaseDatas refill shared lists in place, so a list returned
 * earlier changes on the next call.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using game_common.net_msg;

public class WingModel : ModelBase
{
    public override void Init()
    {
        base.Init();
    }
    /// <summary>
    /// Rune purchase map of the main role; null when any link from MainRole down to rune_data is
    /// missing.
    /// </summary>
    public SyncMap selfRuneBuyData
    {
        get
        {
            if (RoleControl.MainRole != null &&
                RoleControl.MainRole.RoleBaseData.SyncData != null &&
                RoleControl.MainRole.RoleBaseData.SyncData.player != null &&
                RoleControl.MainRole.RoleBaseData.SyncData.player.rune_data != null)
            {
                return RoleControl.MainRole.RoleBaseData.SyncData.player.rune_data.runebuydata;
            }
            return null;
        }
    }
    public RuneBuyData GetRuneBuyDataById(int id)
    {
        RuneBuyData data = null;
        SyncMap map = selfRuneBuyData;
        if (map == null)
        {
            return null;
        }
        // The as cast yields null when id has no entry or its value is not a RuneBuyData, so both
        // cases return null just like a missing map.
        data = selfRuneBuyData.GetValue(id) as RuneBuyData;
        return data;
    }
    /// <summary>
    /// Shared result list of GetAllWingBaseDatas, cleared and refilled on every call, including the
    /// calls made internally by GetMaxLevelByWingId, GetMinLevelByWingId and IsCanHuaXing().
    /// </summary>
    List<ConfigWingconfig> _allWingBaseDatas = new List<ConfigWingconfig>();
    /// <summary>
    /// Cache from wing ID to highest level ID, filled once on the first lookup and never rebuilt.
    /// </summary>
    Dictionary<int, int> _maxLevelDic = new Dictionary<int, int>();
    /// <summary>
    /// Cache from wing ID to lowest level ID, filled once on the first lookup and never rebuilt.
    /// </summary>
    Dictionary<int, int> _minLevelDic = new Dictionary<int, int>();
    /// <summary>
    /// Lazy cache of every wing config sorted by Order; GetAllWingBaseDatasEx returns this list
    /// itself, so a caller that changes it changes the cache.
    /// </summary>
    List<ConfigWingconfig> _baseDatas = new List<ConfigWingconfig>();
    public List<ConfigWingconfig> GetAllWingBaseDatasEx()
    {
        // Only an empty cache triggers the load, so an empty config table is read again on every
        // call.
        if (_baseDatas.Count == 0)
        {
            List<ConfigBase> configs = ConfigManager.GetConfigs<ConfigWingconfig>();
            for (int i = 0; i < configs.Count; i++)
            {
                ConfigWingconfig bse = configs[i] as ConfigWingconfig;
                _baseDatas.Add(bse);
            }

            _baseDatas.Sort((ConfigWingconfig a, ConfigWingconfig b) =>
            {
                return a.Order.CompareTo(b.Order);
            });
        }
        return _baseDatas;
    }
    /// <summary>
    /// Appearance 2 entries are always left out. Filter -1 keeps every other entry and ignores
    /// forShow. Any other filter keeps only that Appearance, and when forShow is true a hidden
    /// entry (IsHiding 1) stays only if IsCanAdd accepts it. Example: with filter 1 and forShow
    /// true, a hidden Appearance-1 wing appears only once it has a transformation or its level-0
    /// conversion cost is met.
    /// </summary>
    public List<ConfigWingconfig> GetAllWingBaseDatas(int filter = -1, bool forShow = false)
    {
        _allWingBaseDatas.Clear();
        List<ConfigWingconfig> _baseDatas = GetAllWingBaseDatasEx();
        for (int i = 0; i < _baseDatas.Count; i++)
        {
            ConfigWingconfig bse = _baseDatas[i];
            if (bse.Appearance != 2)
            {
                if (filter == -1)
                {
                    _allWingBaseDatas.Add(bse);
                }
                else
                {
                    if (bse.Appearance == filter)
                    {
                        if (bse.IsHiding == 1 && forShow == true)
                        {
                            if (IsCanAdd(bse))
                            {
                                _allWingBaseDatas.Add(bse);
                            }
                        }
                        else
                        {
                            _allWingBaseDatas.Add(bse);
                        }
                    }
                }
            }
        }

        _allWingBaseDatas.Sort((ConfigWingconfig a, ConfigWingconfig b) =>
        {
            return a.Order.CompareTo(b.Order);
        });
        return _allWingBaseDatas;
    }
    /// <summary>
    /// For each wing from GetAllWingBaseDatas(), keeps the highest level-config ID whose WingId
    /// matches. A wing with no level rows gets 1, because the scan starts there. Only wings whose
    /// Appearance is not 2 get an entry.
    /// </summary>
    public int GetMaxLevelByWingId(int wingId)
    {
        if (_maxLevelDic.Count == 0)
        {
            List<ConfigWingconfig> _baseDatas = GetAllWingBaseDatas();
            List<ConfigWinglevelconfig> datas = new List<ConfigWinglevelconfig>();
            int level = 1;
            for (int i = 0; i < _baseDatas.Count; i++)
            {
                datas.Clear();
                level = 1;
                List<ConfigBase> configs = ConfigManager.GetConfigs<ConfigWinglevelconfig>();
                for (int j = 0; j < configs.Count; j++)
                {
                    ConfigWinglevelconfig baseData = configs[j] as ConfigWinglevelconfig;
                    if (baseData.WingId == _baseDatas[i].ID)
                    {
                        if (baseData.ID > level)
                        {
                            level = baseData.ID;
                        }
                    }
                }
                // Dictionary.Add throws if the wing list holds the same ID twice.
                _maxLevelDic.Add(_baseDatas[i].ID, level);
            }
        }

        int max = 1;
        // TryGetValue sets max to 0 when wingId has no entry, so an unknown wing yields 0, not the
        // initial 1.
        _maxLevelDic.TryGetValue(wingId, out max);
        return max;
    }
    /// <summary>
    /// Same build as GetMaxLevelByWingId but keeps the smallest matching level ID; a listed wing
    /// with no level rows keeps the start value 1000.
    /// </summary>
    public int GetMinLevelByWingId(int wingId)
    {
        if (_minLevelDic.Count == 0)
        {
            List<ConfigWingconfig> _baseDatas = GetAllWingBaseDatas();
            List<ConfigWinglevelconfig> datas = new List<ConfigWinglevelconfig>();
            int level = 1000;
            for (int i = 0; i < _baseDatas.Count; i++)
            {
                datas.Clear();
                level = 1000;
                List<ConfigBase> configs = ConfigManager.GetConfigs<ConfigWinglevelconfig>();
                for (int j = 0; j < configs.Count; j++)
                {
                    ConfigWinglevelconfig baseData = configs[j] as ConfigWinglevelconfig;
                    if (baseData.WingId == _baseDatas[i].ID)
                    {
                        if (baseData.ID < level)
                        {
                            level = baseData.ID;
                        }
                    }
                }

                _minLevelDic.Add(_baseDatas[i].ID, level);
            }
        }

        int min = 1000;
        // As with the maximum, an unknown wingId yields 0 here rather than 1000.
        _minLevelDic.TryGetValue(wingId, out min);
        return min;
    }
    List<ConfigAttributeitem> _allHuaLingBaseDatas = new List<ConfigAttributeitem>();
    /// <summary>
    /// Caches the attribute items whose Belong is 1; IsCanHuaLing checks exactly this set.
    /// </summary>
    public List<ConfigAttributeitem> GetAllWingHuaLingBaseDatas()
    {
        if (_allHuaLingBaseDatas.Count == 0)
        {
            List<ConfigBase> configs = ConfigManager.GetConfigs<ConfigAttributeitem>();
            for (int i = 0; i < configs.Count; i++)
            {
                ConfigAttributeitem bse = configs[i] as ConfigAttributeitem;
                if (bse.Belong == 1)
                {
                    _allHuaLingBaseDatas.Add(bse);
                }
            }
        }
        return _allHuaLingBaseDatas;
    }
    public ConfigWingconfig GetWingBaseData(int wingId)
    {
        ConfigWingconfig _baseData = ConfigManager.GetConfig<ConfigWingconfig>(wingId);
        return _baseData;
    }
	
    /// <summary>
    /// Linear scan for the first conversion row matching both wing and level; null when none, which
    /// IsTransMaxEx reads as the final level having been reached.
    /// </summary>
    public ConfigWingconversion GetWingConversionBaseData(int wingId, int level = 0)
    {
        ConfigWingconversion conversion = null;
        List<ConfigBase> configs = ConfigManager.GetConfigs<ConfigWingconversion>();
        for (int i = 0; i < configs.Count; i++)
        {
            ConfigWingconversion data = configs[i] as ConfigWingconversion;
            if (data.WingId == wingId && data.Level == level)
            {
                conversion = data;
                break;
            }
        }
        return conversion;
    }
	
	ConfigWinglevelconfig _maxWingLevelBaseData;
	/// <summary>
	/// Caches the last entry of the level table as the top level; the table must be non-empty or
	/// the index is out of range.
	/// </summary>
	public ConfigWinglevelconfig GetWingMaxLevelBaseData()
	{
		if(_maxWingLevelBaseData == null)
		{
			List<ConfigBase> configs = ConfigManager.GetConfigs<ConfigWinglevelconfig>();
			_maxWingLevelBaseData = configs[configs.Count-1] as ConfigWinglevelconfig;
		}
		return _maxWingLevelBaseData;
	}


    /// <summary>
    /// Current wing state from SelfData; null when the player or wing_data is not synced.
    /// </summary>
    public WingStruct WingDetailInfo
    {
        get
        {
            if (RoleControl.SelfData != null &&
                RoleControl.SelfData.SyncData.player != null &&
                RoleControl.SelfData.SyncData.player.wing_data != null)
            {
                return RoleControl.SelfData.SyncData.player.wing_data.wing_data;
            }
            return null;
        }
    }
    /// <summary>
    /// WingSkillInfo and WingSkills return the same wingskills map.
    /// </summary>
    public SyncMap WingSkillInfo
    {
        get
        {
            if (RoleControl.SelfData != null &&
                RoleControl.SelfData.SyncData.player != null &&
                RoleControl.SelfData.SyncData.player.wing_data != null)
            {
                return RoleControl.SelfData.SyncData.player.wing_data.wingskills;
            }
            return null;
        }
    }
    /// <summary>
    /// Map from attribute item ID to its use count; CaculateAttribute and IsCanHuaLing read its
    /// entries as ints.
    /// </summary>
    public SyncMap WingItemUseCntInfo
    {
        get
        {
            if (RoleControl.SelfData != null &&
                RoleControl.SelfData.SyncData.player != null &&
                RoleControl.SelfData.SyncData.player.wing_data != null)
            {
                return RoleControl.SelfData.SyncData.player.wing_data.itemusetimes;
            }
            return null;
        }
    }

    /// <summary>
    /// Returns wing_data.is_hide, and true when no wing data is synced.
    /// </summary>
    public bool WingState
    {
        get
        {
            if (RoleControl.SelfData == null ||
               RoleControl.SelfData.SyncData.player == null ||
               RoleControl.SelfData.SyncData.player.wing_data == null)
            {
                return true;
            }

            else
            {
                return RoleControl.SelfData.SyncData.player.wing_data.is_hide;
            }
        }


    }

    /// <summary>
    /// 0 when wing data is missing.
    /// </summary>
    public int WingScore
    {

        get
        {
            if (RoleControl.SelfData != null &&
                RoleControl.SelfData.SyncData.player != null &&
                RoleControl.SelfData.SyncData.player.wing_data != null)
            {
                return RoleControl.SelfData.SyncData.player.wing_data.wing_score;

            }
            return 0;
        }
    }

    public SyncMap WingSkills
    {
        get
        {
            if (RoleControl.SelfData != null &&
                RoleControl.SelfData.SyncData.player != null &&
                RoleControl.SelfData.SyncData.player.wing_data != null)
            {
                return RoleControl.SelfData.SyncData.player.wing_data.wingskills;
            }
            return null;
        }
    }

    /// <summary>
    /// Shared result of CaculateAttribute, holding [attribute ID, value] pairs and cleared at the
    /// start of every call.
    /// </summary>
    List<List<int>> _attributeList = new List<List<int>>();
    /// <summary>
    /// Starts from the current level's AttrList. With caculateAll 1 it also adds each owned
    /// transformation's conversion attributes, plus each used item's attributes times its use
    /// count. A matching attribute ID is added into every existing pair with that ID; otherwise a
    /// new pair is appended. Example: level [5,100], conversion [5,20], item [7,3] used 4 times
    /// gives [5,120] and [7,12].
    /// </summary>
    public List<List<int>> CaculateAttribute(int caculateAll =0)
    {
        _attributeList.Clear();
        if (WingDetailInfo != null)
        {
            ConfigWinglevelconfig baseData = ConfigManager.GetConfig<ConfigWinglevelconfig>(WingDetailInfo.level);
            if (baseData != null && baseData.AttrList != null)
            {
                for (int i = 0; i < baseData.AttrList.Count; i++)
                {
                    // A fresh list per pair means the later sums never write into the config's own
                    // AttrList.
                    List<int> data = new List<int>();
                    data.Add(baseData.AttrList[i][0]);
                    data.Add(baseData.AttrList[i][1]);
                    _attributeList.Add(data);
                } 
            }
        }
        if (caculateAll == 1)
        {
            if (WingDetailInfo != null)
            {
                Dictionary<object, object>.Enumerator enumerator = WingDetailInfo.changewings.GetMapIEnumerator();
                bool exit = false;
                while (enumerator.MoveNext())
                {
                    // Map values that are not Appearance are skipped.
                    Appearance app = enumerator.Current.Value as Appearance;
                    if (app != null)
                    {
                        // Uses the conversion row for the transformation's current level, not the
                        // next one.
                        ConfigWingconversion baseData = GetWingConversionBaseData(app.wing_id, app.level);
                        if (baseData != null)
                        {
                            for (int i = 0; i < baseData.AttrList.Count; i++)
                            {
                                List<int> list = baseData.AttrList[i];
                                exit = false;
                                for (int j = 0; j < _attributeList.Count; j++)
                                {
                                    if (_attributeList[j][0] == list[0])
                                    {
                                        _attributeList[j][1] += list[1];
                                        exit = true;
                                    }
                                }

                                if (exit == false)
                                {
                                    List<int> data = new List<int>() { list[0], list[1] };
                                    _attributeList.Add(data);
                                }
                            }
                        }

                    }

                }
            }

            if (WingItemUseCntInfo != null)
            {
                bool exit = false;
                Dictionary<object, object>.Enumerator attrItemEnumertor = WingItemUseCntInfo.GetMapIEnumerator();
                while (attrItemEnumertor.MoveNext())
                {
                    // Keys and values are unboxed directly as int, so the map must hold int pairs.
                    int attrItemID = (int)attrItemEnumertor.Current.Key;
                    int useCount = (int)attrItemEnumertor.Current.Value;
                    
                    ConfigAttributeitem baseData = ConfigManager.GetConfig<ConfigAttributeitem>(attrItemID);
                    for (int i = 0; i < baseData.AttrList.Count; i++)
                    {
                        List<int> list = baseData.AttrList[i];
                        exit = false;
                        for (int j = 0; j < _attributeList.Count; j++)
                        {
                            if (_attributeList[j][0] == list[0])
                            {
                                // Each use adds the item's full value once more.
                                _attributeList[j][1] += list[1] * useCount;
                                exit = true;
                            }
                        }

                        if (exit == false)
                        {
                            List<int> data = new List<int>() { list[0], list[1] * useCount };
                            _attributeList.Add(data);
                        }
                    }
                }
            }
        }
        return _attributeList;
    }





    /// <summary>
    /// First transformation in changewings whose wing_id matches; null when none matches or wing
    /// data is missing.
    /// </summary>
    public Appearance GetChangeDynamicData(int wingId)
    {
        Appearance app = null;
        if (WingDetailInfo != null)
        {
            Dictionary<object, object>.Enumerator enumerator = WingDetailInfo.changewings.GetMapIEnumerator();
            while (enumerator.MoveNext())
            {
                Appearance app1 = enumerator.Current.Value as Appearance;
                if (app1.wing_id == wingId)
                {
                    app = app1;
                    break;
                }
            }
        }
        return app;
    }
    /// <summary>
    /// True only when skillId appears in WingSkillList of the level row for the current level.
    /// </summary>
    public bool IsSkillActive(int skillId)
    {
        bool result = false;
        if (WingDetailInfo != null)
        {
            ConfigWinglevelconfig baseData = ConfigManager.GetConfig<ConfigWinglevelconfig>(WingDetailInfo.level);
            if (baseData != null)
            {
                ConfigWinglevelconfig data = baseData;
                List<int> skillList = StringUtil.FormatStr2IntList(data.WingSkillList);
                if (skillList.Contains(skillId))
                {
                    result = true;
                }
            }
        }
        return result;
    }
    /// <summary>
    /// Scans the level table in order and returns the ID of the first row listing skillId, which is
    /// the level that unlocks it; 0 when no row lists it.
    /// </summary>
    public int GetSkillActiveLevel(int skillId)
    {
        int level = 0;
        List<ConfigBase> configs = ConfigManager.GetConfigs<ConfigWinglevelconfig>();
        for (int i = 0; i < configs.Count; i++)
        {
            ConfigWinglevelconfig data = configs[i] as ConfigWinglevelconfig;
            List<int> skillList = StringUtil.FormatStr2IntList(data.WingSkillList);
            if (skillList.Contains(skillId))
            {
                level = data.ID;
                break;
            }
        }
        return level;
    }

    /// <summary>
    /// Looks for wingId among the values of unlockwings, not its keys.
    /// </summary>
    public bool IsWingActive(int wingId)
    {
        bool result = false;
        if (WingDetailInfo != null)
        {
            Dictionary<object, object>.Enumerator enumerator = WingDetailInfo.unlockwings.GetMapIEnumerator();
            while (enumerator.MoveNext())
            {
                int data = (int)enumerator.Current.Value;
                if (data == wingId)
                {
                    result = true;
                    break;
                }
            }
        }
        return result;
    }
    /// <summary>
    /// Cumulative exp to reach level, summing UpGradeLevel over the first level-1 rows in table
    /// order. Example: level 3 sums rows 0 and 1, while level 1 or below returns 0. A level above
    /// row count + 1 indexes past the list.
    /// </summary>
    public int UpgradeToLevelNeedExp(int level)
    {
        int exp = 0;
        List<ConfigBase> configs = ConfigManager.GetConfigs<ConfigWinglevelconfig>();
        for (int i = 0; i < level-1; i++)
        {
            ConfigWinglevelconfig baseData = configs[i] as ConfigWinglevelconfig;
            if (baseData != null)
            {
                exp += baseData.UpGradeLevel;
            }
        }
        return exp;
    }
    /// <summary>
    /// Feature gate: the second value parsed from openCondition of main UI config 22 is the minimum
    /// role level, and a null condition keeps the feature closed.
    /// </summary>
    private bool IsOpen()
    {
        string str = ConfigManager.GetConfig<ConfigMainui>(22).openCondition;
        int level = 0;
        if (RoleControl.SelfData != null)
        {
            level = RoleControl.SelfData._level;
        }
        if (str != null)
        {
            List<int> condition = StringUtil.FormatStr2ListInt(str);
            return level >= condition[1];
        }
        return false;
    }

    /// <summary>
    /// Constant 951 lists rows of [item ID, exp per item]. Owned exp plus strength_exp plus the
    /// cumulative exp for the current level is compared with the cumulative exp for level +
    /// upLevel. Example: rows worth 100 then 150, level 2, strength_exp 30, two items of 50:
    /// 100+30+100 = 230 &lt; 250, so false.
    /// </summary>
    public bool IsCanUpgrade(int upLevel = 1)
    {
        bool result = false;
        if (WingDetailInfo == null)
        {
            return false;
        }
        if (!IsOpen())
        {
            return false;
        }
        string str = ConfigManager.GetConfig<ConfigConstconfig>(951).ConstList;
        List<List<int>> items = StringUtil.FormatStr2Int2D(str, null);
        ConfigWinglevelconfig maxBaseData = GetWingMaxLevelBaseData();
        // At or above the top row's ID no upgrade is possible, whatever the bag holds.
        if (WingDetailInfo != null && WingDetailInfo.level >= maxBaseData.ID)
        {
            return result;
        }
        int exp = 0;
        for (int i = 0; i < items.Count; i++)
        {
            int ownNum = BagModel.NumOwn(items[i][0]);
            if (ownNum > 0)
            {
                exp += ownNum * items[i][1];
            }
        }
        int needExp = UpgradeToLevelNeedExp(WingDetailInfo.level) + WingDetailInfo.strength_exp;
        int needExp1 = UpgradeToLevelNeedExp(WingDetailInfo.level + upLevel);
        result = (needExp + exp) >= needExp1;
        return result;
    }
	
    /// <summary>
    /// True as soon as one Belong-1 attribute item is in the bag with a use count below its
    /// TimeLimit; an item absent from the use map counts as 0 uses.
    /// </summary>
    public bool IsCanHuaLing()
    {
        bool result = false;
        List<ConfigAttributeitem> huaLingBaseDatas = GetAllWingHuaLingBaseDatas();

        if (!IsOpen())
        {
            return false;
        }

        for (int i = 0; i < huaLingBaseDatas.Count; i++)
        {
            ConfigAttributeitem itemData = huaLingBaseDatas[i];
            int count = BagModel.NumOwn(itemData.ID);
            int useCount = 0;
            object result1 = null;
            if (WingItemUseCntInfo != null)
            {
                result1 = WingItemUseCntInfo.GetValue(itemData.ID);
            }
            
            if (result1 != null)
            {
                useCount = (int)result1;
            }
            if (count > 0 && (useCount < itemData.TimeLimit))
            {
                result = true;
                break;
            }
        }
        return result;
    }

    /// <summary>
    /// Tests the next transformation step for one wing: its current appearance level + 1, or level
    /// 0 when it has none. It passes when the role level reaches NeedLevel and the bag holds the
    /// amount in the first ItemCost row. A wing with no next row gives false.
    /// </summary>
    public bool IsCanHuaXing(ConfigWingconfig baseData)
    {
        bool result = false;
        int level = 0;
        if (RoleControl.SelfData != null)
        {
            level = RoleControl.SelfData._level;
        }
        if (!IsOpen())
        {
            return false;
        }

        ConfigWingconfig wing = baseData;
        ConfigWingconversion cost = null;
        Appearance changeWing = GetChangeDynamicData(wing.ID);
        if (changeWing != null)
        {
            cost = GetWingConversionBaseData(wing.ID, changeWing.level + 1);
        }
        else
        {
            cost = GetWingConversionBaseData(wing.ID, 0);
        }
        if (cost != null)
        {
            int needLevel = cost.NeedLevel;
            int ownNum = BagModel.NumOwn(cost.ItemCost[0][0]);
            int need = cost.ItemCost[0][1];
            if (level >= needLevel && ownNum >= need)
            {
                result = true;
            }
        }
        return result;
    }

    /// <summary>
    /// Checks every Appearance-1 wing, hidden ones included since forShow stays false; the call
    /// refills the shared wing list.
    /// </summary>
    public bool IsCanHuaXing()
    {
        bool result = false;
        List<ConfigWingconfig> wingDatas = GetAllWingBaseDatas(1);
        if (!IsOpen())
        {
            return false;
        }
        for (int i = 0; i < wingDatas.Count; i++)
        {
            if (IsCanHuaXing(wingDatas[i]))
            {
                result = true;
                break;
            }
        }
        return result;
    }

    /// <summary>
    /// Lazy cache of rune buy rows whose Type is 1 or 2.
    /// </summary>
    List<ConfigRunebuyconfig> _buyDatas = new List<ConfigRunebuyconfig>();
    /// <summary>
    /// The main role's level must reach the ConstValue of constant 4051 (0 when that constant is
    /// missing). The method then returns true if the bag covers any cached row's Price_c pair of
    /// [item ID, count].
    /// </summary>
    public bool IsCanFreeGetWingStone()
    {
        bool result = false;
        int level = 0;
        ConfigConstconfig constBase = ConfigManager.GetConfig<ConfigConstconfig>(4051);
        if(constBase != null)
        {
            level = (int)constBase.ConstValue;
        }
        int roleLevel = RoleControl.MainRole.RoleBaseData == null ? 0 : RoleControl.MainRole.RoleBaseData._level;
        if (roleLevel < level)
        {
            return false;
        }
        if (_buyDatas.Count == 0)
        {
            List<ConfigBase> configs = ConfigManager.GetConfigs<ConfigRunebuyconfig>();
            for (int i = 0; i < configs.Count; i++)
            {
                ConfigRunebuyconfig bse = configs[i] as ConfigRunebuyconfig;
                if (bse.Type == 1 || bse.Type == 2)
                {
                    _buyDatas.Add(bse);
                }
            }
        }
        for (int i = 0; i < _buyDatas.Count; i++)
        {
            if (BagModel.NumOwn(_buyDatas[i].Price_c[0]) >= _buyDatas[i].Price_c[1])
            {
                result = true;
                break;
            }
        }
        return result;
    }
    
    /// <summary>
    /// Selected rune buy ID held for the UI; 0 until set.
    /// </summary>
    int _curSelectRunBuyId;
    public void SetCurSelectRuneBuyId(int id)
    {
        _curSelectRunBuyId = id;
    }
    public int GetCurSelectRuneBuyId()
    {
        return _curSelectRunBuyId;
    }

    /// <summary>
    /// Conversion rows are fetched at ID transId * 1000, so transId 3 reads row 3000; that row must
    /// exist.
    /// </summary>
    int GetBaseIdByTransId(int transId)
    {
        ConfigWingconversion transData = ConfigManager.GetConfig<ConfigWingconversion>(transId * 1000);
        return transData.WingId;
    }
    /// <summary>
    /// True only when the wing has a transformation and no row exists for its next level; an
    /// untransformed wing returns false.
    /// </summary>
    bool IsTransMaxEx(int wingId)
    {
        bool max = false;
        Appearance changeWing = GetChangeDynamicData(wingId);
        if (changeWing != null)
        {
            ConfigWingconversion baseData = GetWingConversionBaseData(wingId, changeWing.level + 1);
            if (baseData == null)
            {
                max = true;
            }
        }
        return max;
    }
    public bool IsTransMax(int transId)
    {
        bool max = false;
        int wingId = GetBaseIdByTransId(transId);
        max = IsTransMaxEx(wingId);
        return max;
    }

    /// <summary>
    /// An already transformed wing always passes. Otherwise this applies the same role-level and
    /// first-item cost check as IsCanHuaXing to the wing's level-0 conversion, and
    /// GetAllWingBaseDatas relies on it to reveal hidden wings.
    /// </summary>
    public bool IsCanAdd(ConfigWingconfig baseData)
    {
        bool result = false;
        int level = 0;
        if (RoleControl.SelfData != null)
        {
            level = RoleControl.SelfData._level;
        }
        if (!IsOpen())
        {
            return false;
        }
        ConfigWingconfig wing = baseData;
        ConfigWingconversion cost = null;
        Appearance changeWing = GetChangeDynamicData(wing.ID);
        if (changeWing != null)
        {
            result = true;
        }
        else
        {
            cost = GetWingConversionBaseData(wing.ID, 0);
            if (cost != null)
            {
                int needLevel = cost.NeedLevel;
                int ownNum = BagModel.NumOwn(cost.ItemCost[0][0]);
                int need = cost.ItemCost[0][1];
                if (level >= needLevel && ownNum >= need)
                {
                    result = true;
                }
            }
        }
        return result;
    }
}
