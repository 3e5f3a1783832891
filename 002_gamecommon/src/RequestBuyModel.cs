/*
 * Holds the client-side state for the stall's wanted-purchase feature. It keeps the player's own
 * wanted entries, a key-deduplicated list of synced wanted entries with page counters, per-subtype
 * type data from the server, and lookup tables built lazily from ConfigStallnewconfig, ConfigMall
 * and item configs. Static fields carry filter and selection choices that every instance shares,
 * and ClearOnChangeRole does not reset them. Config-derived caches are filled on the first call
 * while empty and then reused, but the search result list is rebuilt on every call. Sell checks
 * read item counts from BagModel packs, and the holy-equip tip handlers store a click flag in
 * PlayerPrefs and broadcast an event.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using game_common.net_msg;


public class RequestBuyModel : ModelBase
{
    /// <summary>
    /// These selection and filter values are static, so every instance shares them and
    /// ClearOnChangeRole leaves them unchanged.
    /// </summary>
    public static int SelectFilterId = 0;
    public static string SelectDetailKey = "";
    // 求购进阶筛选
    public static int FilterRank = -1;
    public static int FilterQuality = -1;
    public static int FilterStar = -1;
    // 创建求购筛选
    public static int RequestBuyFilterQaulity = 0;
    public static int RequestBuyFilterStar = 1;
    public static int CurrentSelectRequestType = 0;
    public static int CurrentSelectOperateType = 0;

    private int _outTime;

    private List<StallWantedItem> _myRequestBuyList;
    /// <summary>
    /// The setter replaces the list reference, so RemoveMyRequestBuyData and ClearOnChangeRole then
    /// act on the newly assigned list.
    /// </summary>
    public List<StallWantedItem> MyRequestBuyList { get { return _myRequestBuyList; } set { _myRequestBuyList = value; } }

    public RequestBuyModel()
    {
        _myRequestBuyList = new List<StallWantedItem>();
    }

    /// <summary>
    /// Only the player's own entries are cleared here. The synced list, page counters, dynamic type
    /// data and config caches keep their contents across a role change.
    /// </summary>
    public override void ClearOnChangeRole()
    {
        _myRequestBuyList.Clear();
    }

    /// <summary>
    /// Removes the first entry whose key matches and stops there. An unknown key leaves the list
    /// unchanged.
    /// </summary>
    public void RemoveMyRequestBuyData(String key) 
    {
        for (int i = 0; i < _myRequestBuyList.Count; i++)
        {
            if (_myRequestBuyList[i].key.Equals(key))
            {
                _myRequestBuyList.RemoveAt(i);
                break;
            }
        }
    }

    #region 求购摊位
    private List<StallWantedItem> _requestBuySyncList = new List<StallWantedItem>();
    /// <summary>
    /// Appends incoming entries and skips any whose key is already present. Each added entry is
    /// seen by the next check, so duplicates inside datas are dropped as well. Example: the list
    /// holds A and datas is A, B, B, so the list becomes A, B. Pass clear as true to discard the
    /// existing entries first.
    /// </summary>
    public void SetRequestBuySyncList(List<StallWantedItem> datas,bool clear = false)
    {
        if(clear){
            _requestBuySyncList.Clear();
        }
        for(int i = 0; i < datas.Count; i++)
        {
            if (!HasSameKeyStallWantedData(datas[i]))
            {
                _requestBuySyncList.Add(datas[i]);
            }
        }
    }

    /// <summary>
    /// This is a linear scan by key, so one SetRequestBuySyncList call costs roughly existing count
    /// times incoming count comparisons.
    /// </summary>
    private bool HasSameKeyStallWantedData(StallWantedItem data)
    {
        bool hasSame = false;
        for (int i = 0; i < _requestBuySyncList.Count; i++)
        {
            if (_requestBuySyncList[i].key.Equals(data.key))
            {
                hasSame = true;
                break;
            }
        }
        return hasSame;
    }


    /// <summary>
    /// Returns the live list rather than a snapshot, so callers see later additions and removals.
    /// </summary>
    public List<StallWantedItem> GetRequestBuySyncList()
    {
        return _requestBuySyncList;
    }

    public bool hasKey(String key) 
    {
        bool hasKey = false;

        for (int i = 0; i < _requestBuySyncList.Count; i++)
        {
            if (_requestBuySyncList[i].key.Equals(key))
            {
                hasKey = true;
                break;
            }
        }

        return hasKey;
    }

    /// <summary>
    /// Removes only the first synced entry with a matching key. An unknown key changes nothing.
    /// </summary>
    public void RemoveRquestBuySyncData(String key)
    {
        for (int i = 0; i < _requestBuySyncList.Count; i++)
        {
            if (_requestBuySyncList[i].key.Equals(key))
            {
                _requestBuySyncList.RemoveAt(i);
                break;
            }
        }
    }

    /// <summary>
    /// The page counters are plain storage: callers set them and nothing in this class changes
    /// them.
    /// </summary>
    private int _curRequestBuySyncPage;
    public int CurRequestBuySyncPage { get { return this._curRequestBuySyncPage; } set { this._curRequestBuySyncPage = value; } }

    private int _curRequestBuySyncMaxPage;
    public int CurRquestBuySyncMaxPage { get { return this._curRequestBuySyncMaxPage; } set { this._curRequestBuySyncMaxPage = value; } }
    #endregion

    #region 求购筛选

    /// <summary>
    /// 按小类分的数据
    /// </summary>
    private Dictionary<int, List<StallWantedTypeData>> _requestBuyTypeDynamicDic = new Dictionary<int, List<StallWantedTypeData>>();
    public void SetRequestBuyTypeDynamicData(int subType, List<StallWantedTypeData> datas)
    {
        // Entries with subtype 10100 or 10200 are dropped into a new list, so the dictionary never
        // stores the caller's own list.
        datas = RefreshWantedTypeData(datas);
        if (!_requestBuyTypeDynamicDic.ContainsKey(subType))
        {
            _requestBuyTypeDynamicDic.Add(subType, datas);
            return;
        }
        // The previously stored list is cleared before it is replaced, so a caller still holding
        // it from GetRequestBuyTypeDynamicData sees it empty.
        _requestBuyTypeDynamicDic[subType].Clear();
        _requestBuyTypeDynamicDic[subType] = datas;
    }

    private List<StallWantedTypeData> RefreshWantedTypeData(List<StallWantedTypeData> datas)
    {
        List<StallWantedTypeData> newDatasByItems = new List<StallWantedTypeData>();
        for (int i = 0; i < datas.Count; i++)
        {
            if (datas[i].subtype == 10100 || datas[i].subtype == 10200) { continue; }
            newDatasByItems.Add(datas[i]);
        }
        return newDatasByItems;
    }

    /// <summary>
    /// Returns null for a subType that was never set, so callers must check for null.
    /// </summary>
    public List<StallWantedTypeData> GetRequestBuyTypeDynamicData(int subType)
    {
        if (_requestBuyTypeDynamicDic.ContainsKey(subType))
        {
            return _requestBuyTypeDynamicDic[subType];
        }
        return null;
    }


    private Dictionary<int, string> _requestBuyTypeDic = new Dictionary<int, string>();
    /// <summary>
    /// Reads shopNameList from ConfigMall entry 1031 on first use and caches it. If that dictionary
    /// is empty, the config is read again on every call.
    /// </summary>
    public Dictionary<int, string> GetRequestBuyTypeList()
    {
        if (_requestBuyTypeDic.Count == 0)
        {
            ConfigMall configMall = ConfigManager.GetConfig<ConfigMall>(1031);
            _requestBuyTypeDic = configMall.shopNameList;
        }
        return _requestBuyTypeDic;
    }

    private Dictionary<int, string> _requestBuyTypeDicIWant = new Dictionary<int, string>();
    /// <summary>
    /// Works like GetRequestBuyTypeList but uses ConfigMall entry 1032, with its own cache.
    /// </summary>
    public Dictionary<int, string> GetRequestBuyTypeIWantList()
    {
        if (_requestBuyTypeDicIWant.Count == 0)
        {
            ConfigMall configMall = ConfigManager.GetConfig<ConfigMall>(1032);
            _requestBuyTypeDicIWant = configMall.shopNameList;
        }
        return _requestBuyTypeDicIWant;
    }

    /// <summary>
    /// Builds, once, a map from SubType1 to the IDs shown in the dropdown. Only rows with Purchase
    /// 1 count, and IDs 100 and 101 are skipped when SubType1 is 101 or 102. Within one SubType1
    /// only the first ID per Name is kept, tracked through the parallel name lists. Example: rows
    /// (ID 5, Name N) and (ID 7, Name N) under the same SubType1 yield only 5.
    /// </summary>
    private Dictionary<int, List<int>> GetRequestBuyType2SelectLists()
    {
        if (_requestBuyType2SelectList.Count == 0)
        {
            List<ConfigBase> configBases = ConfigManager.GetConfigs<ConfigStallnewconfig>();
            for (int i = 0; i < configBases.Count; i++)
            {
                ConfigStallnewconfig configStallnewconfig = configBases[i] as ConfigStallnewconfig;
                string str = configStallnewconfig.Name;
                if (configStallnewconfig.SubType1 == 101 ||
                    configStallnewconfig.SubType1 == 102) {
                    if (configStallnewconfig.ID == 100 || configStallnewconfig.ID == 101)
                    {
                        continue;
                    }
                }

                if (configStallnewconfig.Purchase == 1)//配置表控制是否显示
                {
                    if (!_tempRequestBuyType2SelectStrList.ContainsKey(configStallnewconfig.SubType1))
                    {
                        List<string> items = new List<string>() { str };
                        _tempRequestBuyType2SelectStrList.Add(configStallnewconfig.SubType1, items);

                        List<int> ids = new List<int>() { configStallnewconfig.ID };
                        _requestBuyType2SelectList.Add(configStallnewconfig.SubType1, ids);
                    }
                    else if (!_tempRequestBuyType2SelectStrList[configStallnewconfig.SubType1].Contains(str))
                    {
                        _tempRequestBuyType2SelectStrList[configStallnewconfig.SubType1].Add(str);
                        _requestBuyType2SelectList[configStallnewconfig.SubType1].Add(configStallnewconfig.ID);
                    }
                }    
            }
        }
        return _requestBuyType2SelectList;
    }

    /// <summary>
    /// Returns null when type has no qualifying rows.
    /// </summary>
    public List<int> GetRequestBuyType2SelectList(int type)
    {
        Dictionary<int, List<int>>  dicList = GetRequestBuyType2SelectLists();
        if (dicList.ContainsKey(type))
        {
            return dicList[type];
        }
        else
        {
            return null;
        }
    }
    /// <summary>
    /// 需要显示在下拉框的Id
    /// key == ConfigStallnewconfig.Subtype1 
    /// value == List<int>  ConfigStallnewconfig.ID
    /// </summary>
    private Dictionary<int, List<int>> _requestBuyType2SelectList = new Dictionary<int, List<int>>();
    private Dictionary<int, List<string>> _tempRequestBuyType2SelectStrList = new Dictionary<int, List<string>>();
    /// <summary>
    /// 求购各种分类的类列表 
    ///     key == ConfigStallnewconfig.Subtype1 
    ///     value == List< ConfigStallnewconfig.Subtype2 >
    /// </summary>
    private Dictionary<int, List<int>> _requestBuyTypeFilterDic = new Dictionary<int, List<int>>();
    /// <summary>
    /// Groups the IDs of Purchase 1 rows by SubType2, skipping duplicate IDs, and builds this once
    /// on first call. The final indexer throws KeyNotFoundException when subType2 has no such rows,
    /// so callers must pass a SubType2 that exists.
    /// </summary>
    public List<int> GetRequestBuyTypeFilterList(int subType2)
    {
        if (_requestBuyTypeFilterDic.Count == 0)
        {
            List<ConfigBase> configBases = ConfigManager.GetConfigs<ConfigStallnewconfig>();
            for (int i = 0; i < configBases.Count; i++)
            {
                ConfigStallnewconfig configStallnewconfig = configBases[i] as ConfigStallnewconfig;
                if (configStallnewconfig.Purchase == 1)
                {
                    if (!_requestBuyTypeFilterDic.ContainsKey(configStallnewconfig.SubType2))
                    {
                        List<int> iDs = new List<int>() { configStallnewconfig.ID };
                        _requestBuyTypeFilterDic.Add(configStallnewconfig.SubType2, iDs);
                    }
                    else if (!_requestBuyTypeFilterDic[configStallnewconfig.SubType2].Contains(configStallnewconfig.ID))
                    {
                        _requestBuyTypeFilterDic[configStallnewconfig.SubType2].Add(configStallnewconfig.ID);
                    }
                }
            }
        }
        return _requestBuyTypeFilterDic[subType2];
    }

    /// <summary>
    /// 小类物品集合
    /// </summary>
    private Dictionary<int, List<int>> _requestBuySubTypeFilterDic = new Dictionary<int, List<int>>();
    /// <summary>
    /// Uses the same grouping as GetRequestBuyTypeFilterList, but selects rows whose SubType1
    /// passes IsCanShowFilterPanel and ignores Purchase. It also throws for an unknown subType2.
    /// </summary>
    private List<int> GetRequestBuySubTypeFilterList(int subType2)
    {
        if (_requestBuySubTypeFilterDic.Count == 0)
        {
            List<ConfigBase> configBases = ConfigManager.GetConfigs<ConfigStallnewconfig>();
            for (int i = 0; i < configBases.Count; i++)
            {
                ConfigStallnewconfig configStallnewconfig = configBases[i] as ConfigStallnewconfig;
                if (IsCanShowFilterPanel(configStallnewconfig.SubType1))
                 {
                    if(!_requestBuySubTypeFilterDic.ContainsKey(configStallnewconfig.SubType2))
                    {
                        List<int> iDs = new List<int>() { configStallnewconfig.ID };
                        _requestBuySubTypeFilterDic.Add(configStallnewconfig.SubType2, iDs);
                    }
                    else if (!_requestBuySubTypeFilterDic[configStallnewconfig.SubType2].Contains(configStallnewconfig.ID))
                    {
                        _requestBuySubTypeFilterDic[configStallnewconfig.SubType2].Add(configStallnewconfig.ID);
                    }
                }
            }
        }
        return _requestBuySubTypeFilterDic[subType2];
    }
    /// <summary>
    /// 参数：物品id、品质、星级
    /// 返回：根据索引的物品数据
    /// </summary>
    /// <param name="oriId"></param>
    /// <param name="quality"></param>
    /// <param name="star"></param>
    /// <returns></returns>
    public int GetAssignIdBy(int oriId, int quality, int star)
    {
        // oriId is the fallback result. The loop returns the first item in oriId's SubType2 group
        // whose Quality equals quality, ExtendAttrNum equals star and ItemName equals oriId's
        // name. Example: oriId 500, quality 4, star 2 gives the first group member named like item
        // 500 with quality 4 and ExtendAttrNum 2, or else 500.
        int assignId = oriId;
        ConfigStallnewconfig configStallnewconfig = ConfigManager.GetConfig<ConfigStallnewconfig>(oriId);
        ConfigItemequip configItemequip = ConfigManager.GetConfig<ConfigItemequip>(oriId);
        List<int> itemIds = GetRequestBuySubTypeFilterList(configStallnewconfig.SubType2);
        for (int i = 0; i < itemIds.Count; i++)
        {
            ConfigItemequip itemequip = ConfigManager.GetConfig<ConfigItemequip>(itemIds[i]);
            if (itemequip.Quality == quality && itemequip.ExtendAttrNum == star && itemequip.ItemName.Equals(configItemequip.ItemName))
            {
                assignId = itemequip.ID;
                break;
            }
        }
        return assignId;
    }
    /// <summary>
    /// 所有物品集合
    /// </summary>
    private List<int> _allCanShowInFilterList = new List<int>();
    /// <summary>
    /// 获取显示在求购筛选的物品id集合
    /// </summary>
    /// <returns></returns>
    private List<int> GetAllCanShowInFilterList()
    {
        // Collects the IDs of Purchase 1 rows in config order on the first call, and later calls
        // reuse the list.
        if (_allCanShowInFilterList.Count == 0)
        {
            List<ConfigBase> configBases = ConfigManager.GetConfigs<ConfigStallnewconfig>();
            for (int i = 0; i < configBases.Count; i++)
            {
                ConfigStallnewconfig configStallnewconfig = configBases[i] as ConfigStallnewconfig;
                if (configStallnewconfig.Purchase == 1)
                {
                    _allCanShowInFilterList.Add(configStallnewconfig.ID);
                }
            }
        }
        return _allCanShowInFilterList;
    }
    /// <summary>
    /// 搜索集合
    /// </summary>
    private List<int> _canShowList = new List<int>();
    /// <summary>
    /// 搜索之后ids
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public List<int> GetCanShowListByStr(string str)
    {
        // The shared _canShowList is cleared and refilled on each call, so a list returned earlier
        // changes with the next search. Matching uses string.Contains on the item name, which is
        // ordinal and case-sensitive, and an empty str matches every item.
        _canShowList.Clear();
        List<int> allCanShowList = GetAllCanShowInFilterList();
        for (int i = 0; i < allCanShowList.Count; i++)
        {
            ConfigItemBase configItemBase = ConfigManager.GetConfig<ConfigItemBase>(allCanShowList[i]);
            if (configItemBase.ItemName.Contains(str))
            {
                _canShowList.Add(allCanShowList[i]);
            }
        }
        return _canShowList;
    }


    public int GetDefaultPrice(int itemId)
    {
        // The default price is the InitPrice of the stall config row whose key is itemId.
        ConfigStallnewconfig configStallnewconfig = ConfigManager.GetConfig<ConfigStallnewconfig>(itemId);
        return configStallnewconfig.InitPrice;
    }

    public int GetDefaultNum(int itemId)
    {
        return 1;
    }


    /// <summary>
    /// 当前索引的物品是否满足出售条件
    /// </summary>
    /// <param name="itemId"></param>
    /// <param name="num"></param>
    /// <returns></returns>
    public int CheckSellState(int itemId,int num)
    {
        // Counts owned copies in the pack that matches the item's equip kind. Holy, pet and mount
        // equipment each have their own pack, and every other item goes through BagModel.NumOwn.
        int hasNum = 0;
        if (ItemUtil.CheckIsEquip(itemId, ItemEnum.HolyEquip))
        {
            hasNum = ModelManager.Get<BagModel>().HolyPack.NumOf(itemId);
        }
        else if (ItemUtil.CheckIsEquip(itemId, ItemEnum.PetEquip))
        {
            hasNum = ModelManager.Get<BagModel>().PetEquipPack.NumOf(itemId);
        }
        else if (ItemUtil.CheckIsEquip(itemId, ItemEnum.MountEquip))
        {
            hasNum = ModelManager.Get<BagModel>().MountEquipPack.NumOf(itemId);
        }
        else
        {
            hasNum = BagModel.NumOwn(itemId);
        }

        // Returns Normal when the owned count covers num and Warming otherwise. Example: owning 2
        // with num 3 gives Warming, while num 0 always gives Normal.
        if (hasNum >= num) { return (int)eShowNumState.Normal; }
        return (int)eShowNumState.Warming;
    }
    
    public bool HasTimeOutItem()
    {
        return false;
    }

    /// <summary>
    /// Returns true only for subtypes 0, 101, 102 and 103. The same test decides which rows
    /// GetRequestBuySubTypeFilterList includes.
    /// </summary>
    public bool IsCanShowFilterPanel(int subType)
    {
        switch (subType)
        {
            case 0:
            case 101:
            case 102:
            case 103:
                return true;
            default:
                break;
        }
        return false;
    }

    /// <summary>
    /// 是否显示神装开启提示
    /// </summary>
    /// <returns></returns>
    public bool IsShowHolyEquipOpenTip()
    {
        return !ModelManager.Get<HolyEquipModel>().IsHolyEquipOpen() && false;
    }

    /// <summary>
    ///  神装开启提示已点击
    /// </summary>
    public void SetClickHolyEquipItem()
	{
        // The flag is stored per player under the key "<playerId>_clickRequestBuyHolyItem" with
        // value 1, and the entrance update event then lets listeners refresh.
        string str = string.Format("{0}_clickRequestBuyHolyItem", RoleControl.SelfPlayerID);
        PlayerPrefs.SetInt(str, 1);
        EventManager.Send(EventEnum.OnRequestBuyHolyItemEntranceUpdate);
	}

    /// <summary>
    /// 是否显示神装-碎片开启提示
    /// </summary>
    /// <returns></returns>
    public bool IsShowHolyEquipOpenTipEx()
    {
        return !ModelManager.Get<HolyEquipModel>().IsHolyEquipOpen() && false;
    }
    /// <summary>
    ///  神装-碎片开启提示已点击
    /// </summary>
    public void SetClickHolyEquipItemEx()
    {
        // Uses its own key suffix, so the fragment tip's flag is kept apart from the equipment
        // tip's, and sends the same entrance update event.
        string str = string.Format("{0}_clickRequestBuyHolyItemEx", RoleControl.SelfPlayerID);
        PlayerPrefs.SetInt(str, 1);
        EventManager.Send(EventEnum.OnRequestBuyHolyItemEntranceUpdate);
    }
    #endregion
}
