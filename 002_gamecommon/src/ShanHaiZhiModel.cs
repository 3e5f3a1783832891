/*
 * Keeps the client-side state for two collection systems: record items built from ConfigRecord and
 * filled from the player's synced manual_data map, and boss graph entries, groups and a shared box
 * level, along with boss reward counts. Init reads the configs and builds every entry as locked or
 * inactive, then registers network and event listeners. When the self player is created, the model
 * hooks the sync map and requests handbook and count data. Sync callbacks and responses flip
 * unlock or active flags in place and raise events. The query methods then aggregate over those
 * same instances, and ClearOnChangeRole rebuilds everything from config.
 */
using game_common.net_msg;
using ProtoBuf.Net;
using System.Collections.Generic;
using UnityEngine;

public class ShanHaiZhiModel : ModelBase
{
    List<ConfigRecord> _recordCfgList = new List<ConfigRecord>();
    /// <summary>
    /// Every ConfigRecord, keyed by ID and starting with isUnLock false; sync data fills the same
    /// instances in place, and ids missing from the config list can be added later by
    /// UpdateRecordData.
    /// </summary>
    Dictionary<int, RecordItemInfo> _recordItemInfoDic = new Dictionary<int, RecordItemInfo>();
    /// <summary>
    /// Only records that arrived through sync data, holding the same instances as
    /// _recordItemInfoDic; InitData does not clear it, so ClearOnChangeRole clears it explicitly.
    /// </summary>
    Dictionary<int, RecordItemInfo> _hasRecordItemInfoDic = new Dictionary<int, RecordItemInfo>();
    /// <summary>
    /// Refilled from scratch by each call to AllAttriItemInfoList, so allAttriDic reflects the most
    /// recent call only.
    /// </summary>
    Dictionary<int, int> _allAttriDic = new Dictionary<int, int>();
    public List<ConfigRecord> recordCfgList
    {
        get { return _recordCfgList; }
    }
    public Dictionary<int, RecordItemInfo> recordItemInfoDic
    {
        get { return _recordItemInfoDic; }
    }
    public Dictionary<int, int> allAttriDic
    {
        get { return _allAttriDic; }
    }
    public bool showAllRecord = true;
    /// <summary>
    /// Maps quality 1 to 5 to an image name; indexing with any other key throws
    /// KeyNotFoundException.
    /// </summary>
    public Dictionary<int, string> qualityUrl = new Dictionary<int, string>()
    {
        { 1,"lvdi"},
        { 2,"landi"},
        { 3,"zidi"},
        { 4,"jindi"},
        { 5,"chengdi"},
    };
    /// <summary>
    /// Same idea for boss graph quality, covering keys 1 to 6.
    /// </summary>
    public Dictionary<int, string> bossGraphQualityUrl = new Dictionary<int, string>()
    {
        { 1, "bosstj_09_1" },
        { 2, "bosstj_09_2" },
        { 3, "bosstj_09_3" },
        { 4, "bosstj_09_4" },
        { 5, "bosstj_09_5" },
        { 6, "bosstj_09_6" },
    };
    /// <summary>
    /// Texts are fetched once, when the model instance is constructed, and only qualities 1 to 4
    /// have an entry.
    /// </summary>
    public Dictionary<int, string> qualityName = new Dictionary<int, string>()
    {
        { 1,LanguageManager.GetWord(1001902)},
        { 2,LanguageManager.GetWord(1001903)},
        { 3,LanguageManager.GetWord(1001904)},
        { 4,LanguageManager.GetWord(1001905)},

    };
    /// <summary>
    /// Stays 0 until OnMsgResponseJoinRewardCnt sums the three left counts into it.
    /// </summary>
    int _bossLeftCount = 0;
    int _worldBossCount = 0;
    int _worldBossTotalCount = 0;
    public int bossLeftCount
    {
        get { return _bossLeftCount; }
    }
    public int worldBossCount
    {
        get { return _worldBossCount; }
    }
    public int worldBossTotalCount
    {
        get { return _worldBossTotalCount; }
    }
    /// <summary>
    /// Config total minus the server-reported count, with no clamping; for example, total 5 and
    /// count 2 gives 3 left.
    /// </summary>
    public int worldBossLeftCount
    {
        get { return _worldBossTotalCount - _worldBossCount; }
    }

    int _homeBossCount = 0;
    int _homeBossTotalCount = 0;
    public int homeBossCount
    {
        get { return _homeBossCount; }
    }
    public int homeBossTotalCount
    {
        get { return _homeBossTotalCount; }
    }
    public int homeBossLeftCount
    {
        get { return _homeBossTotalCount - _homeBossCount; }
    }

    int _interBossCount = 0;
    int _interBossTotalCount = 0;
    public int interBossCount
    {
        get { return _interBossCount; }
    }
    public int interBossTotalCount
    {
        get { return _interBossTotalCount; }
    }
    public int interBossLeftCount
    {
        get { return _interBossTotalCount - _interBossCount; }
    }

    List<BossGraphInfo> _bossGraphInfoList = new List<BossGraphInfo>();
    /// <summary>
    /// Its lv and exp are overwritten by both the handbook response and the resolve-pieces
    /// response.
    /// </summary>
    public BossGraphBoxInfo bossGraphBoxInfo = new BossGraphBoxInfo();
    public List<BossGraphInfo> bossGraphInfoList
    {
        get { return _bossGraphInfoList; }
    }

    List<BossGraphGroupInfo> _bossGraphGroupInfoList = new List<BossGraphGroupInfo>();
    public List<BossGraphGroupInfo> bossGraphGroupInfoList
    {
        get { return _bossGraphGroupInfoList; }
    }
    /// <summary>
    /// Read by CheckFragmentCanUpgradeOneLv to find the exp each fragment item is worth.
    /// </summary>
    List<ConfigBossbookresovle> _bossBookResovleItemCfgList = new List<ConfigBossbookresovle>(); // list of config bossbookresovle
    /// <summary>
    /// Role level needed before CheckBossGraphGroupCanActive looks at any group; 220 applies unless
    /// constant config 660008 exists.
    /// </summary>
    int _bossGraphGroupOpen = 220;
    /// <summary>
    /// Set only in Init, so CheckFragmentCanUpgradeOneLv needs Init to have run first.
    /// </summary>
    BagModel _bagModel;
    /// <summary>
    /// Order matters: lists are filled by InitData before InitEvent registers handlers, so a
    /// response never searches an empty list that config would have filled.
    /// </summary>
    public override void Init()
    {
        base.Init();
        _bagModel = ModelManager.Get<BagModel>();
        ConfigConstconfig constCfg = ConfigManager.GetConfig<ConfigConstconfig>(660008);
        if (constCfg != null)
        {
            _bossGraphGroupOpen = (int)constCfg.ConstValue;
        }
        InitData();
        InitEvent();
    }

    /// <summary>
    /// Rebuilds all config-derived collections from scratch and is also called by
    /// ClearOnChangeRole. Dictionary.Add throws if the record config holds a duplicate ID.
    /// </summary>
    void InitData()
    {
        _recordItemInfoDic.Clear();
        List<ConfigBase> sourceList = ConfigManager.GetConfigs<ConfigRecord>();
        for (int i = 0; i < sourceList.Count; i++)
        {
            ConfigRecord cfg = sourceList[i] as ConfigRecord;
            RecordItemInfo item = new RecordItemInfo(cfg);
            item.isUnLock = false;

            _recordItemInfoDic.Add(cfg.ID, item);
        }

        _bossGraphInfoList.Clear();
        List<ConfigBase> configBookList = ConfigManager.GetConfigs<ConfigBossbook>();
        for (int i = 0; i < configBookList.Count; i++)
        {
            ConfigBossbook cfg = configBookList[i] as ConfigBossbook;
            BossGraphInfo item = new BossGraphInfo(cfg);
            item.active = false;
            _bossGraphInfoList.Add(item);
        }

        _bossGraphGroupInfoList.Clear();
        List<ConfigBase> configGroupBookList = ConfigManager.GetConfigs<ConfigBossbooksuit>();
        for (int i = 0; i < configGroupBookList.Count; i++)
        {
            ConfigBossbooksuit cfg = configGroupBookList[i] as ConfigBossbooksuit;
            BossGraphGroupInfo item = new BossGraphGroupInfo(cfg);
            item.isActive = false;
            _bossGraphGroupInfoList.Add(item);
        }

        _bossBookResovleItemCfgList.Clear();
        List<ConfigBase> configBookResovleList = ConfigManager.GetConfigs<ConfigBossbookresovle>();
        for (int i = 0; i < configBookResovleList.Count; i++)
        {
            ConfigBossbookresovle cfg = configBookResovleList[i] as ConfigBossbookresovle;
            _bossBookResovleItemCfgList.Add(cfg);
        }

        // ------------------- add count -----------------------
        ConfigConstconfig countCfg1 = ConfigManager.GetConfig<ConfigConstconfig>(660001);
        // A missing constant entry leaves that total at its previous value, which is 0 on first
        // run, so the matching left count can go negative once a count arrives.
        if (countCfg1 != null)
        {
            _worldBossTotalCount = (int)countCfg1.ConstValue;
        }

        ConfigConstconfig countCfg2 = ConfigManager.GetConfig<ConfigConstconfig>(660002);
        if (countCfg2 != null)
        {
            _homeBossTotalCount = (int)countCfg2.ConstValue;
        }

        ConfigConstconfig countCfg3 = ConfigManager.GetConfig<ConfigConstconfig>(660003);
        if (countCfg3 != null)
        {
            _interBossTotalCount = (int)countCfg3.ConstValue;
        }
    }

    /// <summary>
    /// Network responses go to the matching handlers. selfPlayerCreated starts the sync hookup and
    /// the requests, and every bag change re-evaluates whether any record can be fed.
    /// </summary>
    void InitEvent()
    {
        MsgRouter.instance.AddMsgListener<MsgResponseStrengthManual>(MsgResponseStrengthManual);
        MsgRouter.instance.AddMsgListener<MsgResponseHandBook>(OnMsgResponseHandBook);
        MsgRouter.instance.AddMsgListener<MsgResponseActivateHandBook>(OnMsgResponseActivateHandBook);
        MsgRouter.instance.AddMsgListener<MsgResponseActivateHandBookGroup>(OnMsgResponseActivateHandBookGroup);
        MsgRouter.instance.AddMsgListener<MsgResponseResolvePieces>(OnMsgResponseResolvePieces);
        MsgRouter.instance.AddMsgListener<MsgResponseJoinRewardCnt>(OnMsgResponseJoinRewardCnt);
        EventManager.Regist(EventEnum.selfPlayerCreated, OnSelfDataInit);
        EventManager.Regist(EventEnum.bagUpdate, OnBagUpdate);
    }

    #region init
    /// <summary>
    /// Existing synced records are loaded and the callbacks attached before the count and handbook
    /// requests go out; the replies come back through handlers registered in InitEvent.
    /// </summary>
    void OnSelfDataInit(object obj)
    {
        InitSyncMapEvent();
        MsgRequestJoinRewardCnt();
        MsgRequestHandBook();
    }
    /// <summary>
    /// Runs only when manual_data exists; otherwise no records are loaded, no map callbacks are
    /// attached, and the rune_score watch is skipped too, because it sits inside the same check.
    /// </summary>
    void InitSyncMapEvent()
    {
        if (RoleControl.MainRole.RoleBaseData.SyncData.player.manual_data != null)
        {
            InitRecordData();
            // Add and update share one handler, so a new entry and a changed entry follow the same
            // path.
            RoleControl.MainRole.RoleBaseData.SyncData.player.manual_data.manuallist.AddOnAddCallBack(OnUpdateRecordData);
            RoleControl.MainRole.RoleBaseData.SyncData.player.manual_data.manuallist.AddOnUpdateCallBack(OnUpdateRecordData);
            RoleControl.MainRole.RoleBaseData.SyncData.player.manual_data.manuallist.AddOnDelCallBack(OnDeleteRecordData);

            RoleControl.MainRole.RoleBaseData.SyncData.player.wing_data.RegisterFieldUpdateCallBack("rune_score", OnRunneFightValueChange);
        }
    }

    /// <summary>
    /// Walks the map as it stands right now, so entries that existed before the callbacks were
    /// attached still reach the model; OnRecordDataInit is sent once after the whole pass.
    /// </summary>
    void InitRecordData()
    {
        Dictionary<object, object>.Enumerator enumator = RoleControl.MainRole.RoleBaseData.SyncData.player.manual_data.manuallist.GetMapIEnumerator();
        while (enumator.MoveNext())
        {
            UpdateRecordData(enumator.Current.Key, enumator.Current.Value);
        }


        EventManager.Send(EventEnum.OnRecordDataInit);
    }
    #endregion
    /// <summary>
    /// 根据同步协议传输来的数据，更新，记录玩家当前拥有的记录数据
    /// </summary>
    /// <param name="value">同步数据</param>
    void UpdateRecordData(object key, object value)
    {
        // The value must be a ManualStruct; the key is not read here, because the id comes from
        // the struct.
        ManualStruct mapStruct = value as ManualStruct;

        int id = mapStruct.id;

        RecordItemInfo rc = null;

        // Known ids are updated in place, so anything already holding this RecordItemInfo sees the
        // new level, exp, quality and score.
        if (_recordItemInfoDic.ContainsKey(id))
        {
            rc = _recordItemInfoDic[id];
            rc.lv = mapStruct.level;
            rc.exp = mapStruct.strength_exp;
            rc.quality = mapStruct.quality;
            rc.score = mapStruct.score;
            rc.isUnLock = true;
        }
        else
        {
            // An id that is not in the dictionary logs an error and then falls back to a direct
            // config lookup; if config has it, a new unlocked entry is created and added.
            Debug.LogError(LanguageManager.GetWord(1001910));
            ConfigRecord cfg = ConfigManager.GetConfig<ConfigRecord>(id);
            if (cfg != null)
            {
                rc = new RecordItemInfo(cfg);
                rc.lv = mapStruct.level;
                rc.exp = mapStruct.strength_exp;
                rc.quality = mapStruct.quality;
                rc.score = mapStruct.score;
                rc.isUnLock = true;

                _recordItemInfoDic.Add(id, rc);
            }
            else
            {
                Debug.LogError(LanguageManager.GetWord(1001911) + id);
            }
        }
        // Assigning over an existing key keeps each id in the owned dictionary only once, however
        // many updates arrive.
        if (_hasRecordItemInfoDic.ContainsKey(id))
        {
            _hasRecordItemInfoDic[id] = rc;
        }
        else
        {
            _hasRecordItemInfoDic.Add(id, rc);
        }
    }

    /// <summary>
    /// The key must be a boxed int. OnAddRecord is sent before the update only when the id is
    /// absent from _recordItemInfoDic; OnRecordDataUpdate is then sent with the id.
    /// </summary>
    void OnUpdateRecordData(object key, object value)
    {
        int id = (int)key;
        if (!_recordItemInfoDic.ContainsKey(id))
        {
            EventManager.Send(EventEnum.OnAddRecord);
        }
        UpdateRecordData(key, value);

        EventManager.Send(EventEnum.OnRecordDataUpdate, id);
    }

    void OnBagUpdate(object data)
    {
        bool canFeed = CanFeed();
        EventManager.Send(EventEnum.OnRecordCanFeed, canFeed);
    }

    /// <summary>
    /// Returns at the first record whose own CanFeed is true, so enumeration order does not change
    /// the result; an empty dictionary gives false.
    /// </summary>
    public bool CanFeed()
    {
        Dictionary<int, RecordItemInfo>.Enumerator enumator = _recordItemInfoDic.GetEnumerator();
        while (enumator.MoveNext())
        {
            RecordItemInfo item = enumator.Current.Value;
            bool canFeed = item.CanFeed();
            if (canFeed)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Scratch list reused by RecordCanAutoUpgrade and rebuilt on each call.
    /// </summary>
    List<RecordItemInfo> _canFeedRecordInfoList = new List<RecordItemInfo>();
    /// <summary>
    /// Judges only the unlocked record that sorts first by SortValue. If that one cannot feed, the
    /// result is false even when another record could; with no unlocked records the result is
    /// false.
    /// </summary>
    public bool RecordCanAutoUpgrade()
    {
        bool canAutoFeed = false;
        _canFeedRecordInfoList.Clear();
        Dictionary<int, RecordItemInfo>.Enumerator enumator = _recordItemInfoDic.GetEnumerator();
        while (enumator.MoveNext())
        {
            RecordItemInfo item = enumator.Current.Value;
            bool isUnLock = item.isUnLock;
            if (isUnLock)
            {
                _canFeedRecordInfoList.Add(item);
            }
        }
        if (_canFeedRecordInfoList.Count > 0)
        {
            _canFeedRecordInfoList.Sort((RecordItemInfo a, RecordItemInfo b) => {
                int aSortValue = SortValue(a);
                int bSortValue = SortValue(b);
                return (aSortValue).CompareTo(bSortValue);
            });
            RecordItemInfo item = _canFeedRecordInfoList[0];
            canAutoFeed = item.CanFeed();
        }

        return canAutoFeed;
    }

    /// <summary>
    /// Lower level sorts first, and at equal level higher config quality sorts first. For example,
    /// lv 1 q1 gives 10000 - 1000 = 9000, lv 2 q5 gives 20000 - 5000 = 15000, and lv 2 q3 gives
    /// 17000, in that order. Level dominates as long as quality stays below 10.
    /// </summary>
    int SortValue(RecordItemInfo a)
    {
        int sortValue = 0;
        int lvValue = a.lv * 10000;
        int qualityValue = a.recordCfg.Quality * -1000;
        sortValue = lvValue + qualityValue;
        return sortValue;
    }

    /// <summary>
    /// True at the first record that reports food to feed; false when there are no records.
    /// </summary>
    public bool HasFood()
    {
        Dictionary<int, RecordItemInfo>.Enumerator enumator = _recordItemInfoDic.GetEnumerator();
        while (enumator.MoveNext())
        {
            RecordItemInfo item = enumator.Current.Value;
            bool hasFoodToFeed = item.HasFoodToFeed();
            if (hasFoodToFeed)
            {
                return true;
            }
        }

        return false;
    }
    #region att 
    /// <summary>
    /// Sums score over every entry in _recordItemInfoDic, without the isUnLock filter that
    /// AllAttriItemInfoList applies.
    /// </summary>
    public int AllFightValue
    {
        get
        {
            int ret = 0;
            Dictionary<int, RecordItemInfo>.Enumerator enumator = _recordItemInfoDic.GetEnumerator();
            while (enumator.MoveNext())
            {
                RecordItemInfo item = enumator.Current.Value;
               
                ret += item.score;
            }
            return ret;
        }
    }

    

    /// <summary>
    /// Adds attribute values per id across unlocked records, using each record's current level
    /// config. For example, A gives [1,100] and [2,50] and B gives [1,30], so the result is id 1 =
    /// 130 and id 2 = 50, sorted by ascending id in a new list on each call.
    /// </summary>
    public List<AttriItem> AllAttriItemInfoList()
    {
        List<AttriItem> attriItemList = new List<AttriItem>();
        _allAttriDic.Clear();
        Dictionary<int, RecordItemInfo>.Enumerator enumator = _recordItemInfoDic.GetEnumerator();


        while (enumator.MoveNext())
        {
            RecordItemInfo item = enumator.Current.Value;
            if (item.isUnLock)
            {
                List<List<int>> list = item.recordLvCfg.AttrList;
                int count = list.Count;
                for (int i = 0; i < count; i++)
                {
                    List<int> vecInt = list[i];
                    // Each entry is a pair: index 0 is the attribute id and index 1 is the amount;
                    // an entry shorter than two elements throws.
                    int attId = vecInt[0];
                    int attNum = vecInt[1];

                    if (_allAttriDic.ContainsKey(attId))
                    {
                        int tempAttNum = _allAttriDic[attId];
                        int totalAttNum = tempAttNum + attNum;
                        _allAttriDic[attId] = totalAttNum;
                    }
                    else
                    {
                        _allAttriDic.Add(attId, attNum);
                    }
                }
            }
        }
        Dictionary<int, int>.Enumerator allAttriEnumator = _allAttriDic.GetEnumerator();
        while (allAttriEnumator.MoveNext())
        {
            AttriItem item = new AttriItem();
            item.id = allAttriEnumator.Current.Key;
            item.value = allAttriEnumator.Current.Value;
            attriItemList.Add(item);
        }
        attriItemList.Sort((AttriItem a, AttriItem b) => {
            return (a.id).CompareTo(b.id);
        });
        return attriItemList;
    }
    #endregion

    /// <summary>
    /// Returns a new list of owned records in ascending config ID order, so callers may keep or
    /// modify it.
    /// </summary>
    public List<RecordItemInfo> HasGetRecordItemInfoList()
    {
        List<RecordItemInfo> retRecordList = new List<RecordItemInfo>();
        Dictionary<int, RecordItemInfo>.Enumerator enumator = _hasRecordItemInfoDic.GetEnumerator();
        while (enumator.MoveNext())
        {
            retRecordList.Add(enumator.Current.Value);
        }
        retRecordList.Sort((RecordItemInfo a, RecordItemInfo b) =>
        {
            return (a.recordCfg.ID).CompareTo(b.recordCfg.ID);
        });
        return retRecordList;
    }

    /// <summary>
    /// Compares against the synced quality field, not the config Quality that SortValue uses.
    /// </summary>
    public int GetRecordItemCoutByQuality(int quality)
    {
        int count = 0;
        Dictionary<int, RecordItemInfo>.Enumerator enumator = _hasRecordItemInfoDic.GetEnumerator();
        while (enumator.MoveNext())
        {
            RecordItemInfo item = enumator.Current.Value;
            if (item.quality == quality)
            {
                count = count + 1;
            }
        }
        return count;
    }
    /// <summary>
    /// Total level across owned records only; it returns 0 before any sync data arrives.
    /// </summary>
    public int GetRecordAllLv()
    {
        int count = 0;
        Dictionary<int, RecordItemInfo>.Enumerator enumator = _hasRecordItemInfoDic.GetEnumerator();
        while (enumator.MoveNext())
        {
            RecordItemInfo item = enumator.Current.Value;
            count = count + item.lv;
        }

        return count;
    }

    void OnDeleteRecordData(object key, object value)
    {
    }

    /// <summary>
    /// Registered only inside InitSyncMapEvent, so this fires only when manual_data was present at
    /// player creation.
    /// </summary>
    void OnRunneFightValueChange()
    {
        EventManager.Send(EventEnum.OnRunesFightValueChange);
    }


    /// <summary>
    /// 发送升级协议。
    /// </summary>
    /// <param name="id"></param>
    public void MsgRequestStrengthManual(int id,int itemId, int count)
    {

        // id is the record, itemId the item consumed, and count the repeat count. Only the request
        // is sent; MsgResponseStrengthManual shows the outcome.
        MsgRequestStrengthManual msg = new MsgRequestStrengthManual();
        msg.manual_id = id;
        msg.use_id = itemId;
        msg.times = count;
        NetManager.SendMsg(msg);
    }

    /// <summary>
    /// 返回升级后的结果
    /// </summary>
    /// <param name="kmsg"></param>
    void MsgResponseStrengthManual(Msg kmsg, BaseConnector connector)
    {
        // Only shows tips: record fields change solely through the sync-map callbacks. An unknown
        // id shows a tip and returns before the result is read. Result 0 reports the exp gained, 1
        // reports the new level, and any other value shows nothing.
        MsgResponseStrengthManual msg = kmsg as MsgResponseStrengthManual;

        int result = msg.result;
        int key = msg.manual_id;


        string itemName = "";
        RecordItemInfo info = null;
        if (_recordItemInfoDic.ContainsKey(key))
        {
            info = _recordItemInfoDic[key];
            itemName = info.recordCfg.Name;
        }
        else
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001912) + key);
            return;
        }
        switch (result)
        {
            case 0:
                int sucNum = msg.get_exp;

                QuickTips.ShowMsg(LanguageManager.GetWord(5504, itemName, sucNum));

                break;
            case 1:
                int level = msg.level;

                QuickTips.ShowMsg(LanguageManager.GetWord(5505, itemName, level));

                break;
            default:
                break;
        }


    }


    public void MsgRequestAutoStrengthManual()
    {
        // Sends an empty request; nothing in this model changes until sync data or responses
        // arrive.
        MsgRequestAutoStrengthManual msg = new MsgRequestAutoStrengthManual();
        NetManager.SendMsg(msg);
    }

    List<BossGraphInfo> _tempBossGraphInfoList = new List<BossGraphInfo>();
    /// <summary>
    /// 根据品质获取 图鉴 列表.
    /// </summary>
    /// <param name="quality"></param>
    /// <returns></returns>
    public List<BossGraphInfo> GetBossGraphInfoListByQuality(int quality)
    {
        // FindAll returns a fresh list that replaces the field, so the next call clears the list
        // handed out the previous time; callers must not hold the result across calls.
        _tempBossGraphInfoList.Clear();
        _tempBossGraphInfoList = _bossGraphInfoList.FindAll((BossGraphInfo info) =>
        {
            return (info.bossBookCfg.quality == quality);
        });

        return _tempBossGraphInfoList;
    }

    public BossGraphInfo GetBossGraphInfoById(int id)
    {
        // Linear search on bossId that returns null when nothing matches; CurFragmentIsInvalid
        // depends on that null.
        BossGraphInfo info = _bossGraphInfoList.Find((BossGraphInfo _info) =>
        {
            return (id == _info.bossId);
        });

        return info;
    }

    public BossGraphGroupInfo GetBossGraphGroupInfoById(int id)
    {
        BossGraphGroupInfo info = _bossGraphGroupInfoList.Find((BossGraphGroupInfo _info) =>
        {
            return (id == _info.bossGroupId);
        });

        return info;
    }

    List<AttriInfo> _tempAllAttriInfoList = new List<AttriInfo>();
    /// <summary>
    /// Builds into a shared list, cleared at the start of each call, from active graphs, active
    /// groups and finally the box; how entries combine is up to AttriUtil.MergeAttriInfoList.
    /// </summary>
    public List<AttriInfo> AllBossGraphAttriList()
    {
        _tempAllAttriInfoList.Clear();
        for (int i = 0; i < _bossGraphInfoList.Count; i++)
        {
            BossGraphInfo info = _bossGraphInfoList[i];
            if (info.active)
            {
                List<AttriInfo> tempList = info.attriInfoList;
                AttriUtil.MergeAttriInfoList(tempList, _tempAllAttriInfoList);
            }
        }

        for (int i = 0; i < _bossGraphGroupInfoList.Count; i++)
        {
            BossGraphGroupInfo info = _bossGraphGroupInfoList[i];
            if (info.isActive)
            {
                List<AttriInfo> tempList = info.attriInfoList;
                AttriUtil.MergeAttriInfoList(tempList, _tempAllAttriInfoList);
            }
        }

        AttriUtil.MergeAttriInfoList(bossGraphBoxInfo.attriInfoList, _tempAllAttriInfoList);

        return _tempAllAttriInfoList;
    }

    /// <summary>
    /// Adds FightValue over groups whose isActive is set; inactive groups add nothing, so this is 0
    /// until the handbook response arrives.
    /// </summary>
    public int GetBossGraphFightValue()
    {
        int explote_score = 0;
        for (int i = 0; i < _bossGraphGroupInfoList.Count; i++)
        {
            BossGraphGroupInfo info = _bossGraphGroupInfoList[i];
            if (info.isActive)
            {
                explote_score += info.FightValue();
            }
        }

        return explote_score;
    }

    /// <summary>
    /// Adds FightValue over individual graph entries whose active flag is set.
    /// </summary>
    public int GetBossGraphGroupFightValue()
    {
        int current_score = 0;
        for (int i = 0; i < _bossGraphInfoList.Count; i++)
        {
            BossGraphInfo info = _bossGraphInfoList[i];
            if (info.active)
            {
                current_score += info.FightValue();
            }
        }

        return current_score;
    }

    /// <summary>
    /// 检查是否有图鉴能被激活.
    /// </summary>
    /// <returns></returns>
    public bool CheckBossGraphCanActive()
    {
        bool canActive = false;

        // Returns true at the first graph whose CheckCanActive passes; an empty list gives false.
        for (int i = 0; i < _bossGraphInfoList.Count; i++)
        {
            BossGraphInfo info = _bossGraphInfoList[i];
            if (info.CheckCanActive())
            {
                return true;
            }
        }

        return canActive;
    }

    public bool CheckBossGraphCanActiveByQuality(int quality)
    {
        bool canActive = false;

        for (int i = 0; i < _bossGraphInfoList.Count; i++)
        {
            BossGraphInfo info = _bossGraphInfoList[i];
            // The quality test comes first, so CheckCanActive only runs for graphs of the
            // requested quality.
            if(info.bossBookCfg.quality == quality
                && info.CheckCanActive())
            {
                return true;
            }
        }

        return canActive;
    }

    public bool CheckBossGraphGroupCanActive()
    {
        bool canActive = false;

        int level = RoleControl.MainRole.RoleBaseData._level;
        // Level gate: with the open level at 220, a level 219 role gets false without any group
        // being checked.
        if (level < _bossGraphGroupOpen)
        {
            return false;
        }

        for (int i = 0; i < _bossGraphGroupInfoList.Count; i++)
        {
            BossGraphGroupInfo info = _bossGraphGroupInfoList[i];
            if(info.CheckCanActive())
            {
                return true;
            }
        }

        return canActive;
    }

    /// <summary>
    /// Adds up the exp of fragments in the HandBook bag whose bossbook counts as invalid, then
    /// compares the total with what the box needs for its next level. For example, 3 pieces worth
    /// 10 exp each give 30, and a need of 25 returns true. A config entry is looked at only when
    /// the bag count for its ID is above 0.
    /// </summary>
    public bool CheckFragmentCanUpgradeOneLv()
    {
        bool canupgradeOneLv = false;
        int totalExp = 0;
        for (int i = 0; i < _bossBookResovleItemCfgList.Count; i++)
        {
            ConfigBossbookresovle itemCfg = _bossBookResovleItemCfgList[i];
            int itemId = itemCfg.ID;
            int count = _bagModel.HandBook.NumOf(itemId, true, 0);
            if (count > 0)
            {
                bool invalid = CurFragmentIsInvalid(itemCfg);
                if (invalid)
                {
                    List<ItemInfo> mItemInfoList = _bagModel.HandBook.GetItemsByID(itemId);
                    for (int j = 0; j < mItemInfoList.Count; j++)
                    {
                        ItemInfo info = mItemInfoList[j];
                        int itemIdTemp = info.templateId;
                        ConfigBossbookresovle itemCfgTemp = _bossBookResovleItemCfgList.Find((ConfigBossbookresovle _itemCfg) =>
                        {
                            return (_itemCfg.ID == itemIdTemp);
                        });
                        if (itemCfg != null)
                        {
                            totalExp += itemCfgTemp.exp * info.count;
                        }
                    }
                }
            }
        }

        // A need of 0 always yields false, whatever exp is available.
        int levelExp = bossGraphBoxInfo.UpgradeNextLvNeedExp();
        if (levelExp != 0 && totalExp >= levelExp)
        {
            canupgradeOneLv = true;
        }
        else
        {
            canupgradeOneLv = false;
        }

        return canupgradeOneLv;
    }

    /// <summary>
    /// Returns false only when the bossbook exists and is not active; an active bossbook or an
    /// unknown id returns true, so only those fragments count toward exp.
    /// </summary>
    public bool CurFragmentIsInvalid(ConfigBossbookresovle cfg)
    {
        bool invalid = true;
        int bossId = cfg.bossbook_id;
        BossGraphInfo info = GetBossGraphInfoById(bossId);
        if (info != null)
        {
            if (info.active)
            {
                invalid = true;
            }
            else
            {
                invalid = false;
            }
        }

        return invalid;
    }

    /// <summary>
    /// 发送请求图鉴信息协议.
    /// </summary>
    public void MsgRequestHandBook()
    {
        // The reply is handled by OnMsgResponseHandBook, which sets the box state and the active
        // flags.
        MsgRequestHandBook msg = new MsgRequestHandBook();
        NetManager.SendMsg(msg);
    }

    /// <summary>
    /// Sets the box level and exp, then marks the listed graphs and groups active. Ids with no
    /// match are skipped silently, and entries not listed keep whatever flag they already had,
    /// since flags are only set to true here.
    /// </summary>
    void OnMsgResponseHandBook(Msg kmsg, BaseConnector connector)
    {
        MsgResponseHandBook msg = kmsg as MsgResponseHandBook;
        List<int> activateList = msg.activate_list;
        List<int> groupActivateList = msg.group_list;

        bossGraphBoxInfo.lv = msg.manual_lv;
        bossGraphBoxInfo.exp = msg.manual_exp;


        for (int i = 0; i < activateList.Count; i++)
        {
            int id = activateList[i];
            BossGraphInfo info = _bossGraphInfoList.Find((BossGraphInfo _info) =>
            {
                return (_info.bossId == id);
            });
            if (info != null)
            {
                info.active = true;
            }
        }

        for (int i = 0; i < groupActivateList.Count; i++)
        {
            int id = groupActivateList[i];
            BossGraphGroupInfo info = _bossGraphGroupInfoList.Find((BossGraphGroupInfo _info) =>
            {
                return (_info.bossGroupId == id);
            });
            if (info != null)
            {
                info.isActive = true;
            }
        }

        EventManager.Send(EventEnum.onBossDataInit);
    }

    /// <summary>
    /// 请求击杀boss的次数.
    /// </summary>
    public void MsgRequestJoinRewardCnt()
    {
        // The reply is stored by OnMsgResponseJoinRewardCnt.
        MsgRequestJoinRewardCnt msg = new MsgRequestJoinRewardCnt();
        NetManager.SendMsg(msg);
    }

    void OnMsgResponseJoinRewardCnt(Msg kmsg, BaseConnector connector)
    {
        // Stores the used counts and sums the three left counts. For example, totals 3, 2 and 1
        // with counts 1, 0 and 1 give 2 + 2 + 0 = 4.
        MsgResponseJoinRewardCnt msg = kmsg as MsgResponseJoinRewardCnt;

        _worldBossCount = msg.world_boss;
        _homeBossCount = msg.home_boss;
        _interBossCount = msg.inter_boss;

        _bossLeftCount = worldBossLeftCount + homeBossLeftCount + interBossLeftCount;

        EventManager.Send(EventEnum.onBossCountResponse);
    }

    /// <summary>
    /// 激活图鉴.
    /// </summary>
    /// <param name="id"></param>
    public void MsgRequestActivateHandBook(int id)
    {
        // The active flag changes only when the response confirms the id.
        MsgRequestActivateHandBook msg = new MsgRequestActivateHandBook();
        msg.activate_id = id;
        NetManager.SendMsg(msg);
    }

    void OnMsgResponseActivateHandBook(Msg kmsg, BaseConnector connector)
    {
        // A match is set active and onActiveBossGraph is sent with its id; an unknown id logs an
        // error and sends no event.
        MsgResponseActivateHandBook msg = kmsg as MsgResponseActivateHandBook;
        int activeId = msg.activate_id;
        BossGraphInfo info = _bossGraphInfoList.Find((BossGraphInfo _info) =>
        {
            return (_info.bossId == activeId);
        });
        if (info != null)
        {
            info.active = true;
            EventManager.Send(EventEnum.onActiveBossGraph, activeId);
        }
        else
        {
            Debug.LogError("OnMsgResponseActivateHandBook could not find boss graph: " + activeId);
        }
    }

    /// <summary>
    /// 激活图鉴组.
    /// </summary>
    /// <param name="groupId"></param>
    public void MsgRequestActivateHandBookGroup(int groupId)
    {
        // The group flag changes only in OnMsgResponseActivateHandBookGroup.
        MsgRequestActivateHandBookGroup msg = new MsgRequestActivateHandBookGroup();
        msg.group_id = groupId;
        NetManager.SendMsg(msg);
    }

    void OnMsgResponseActivateHandBookGroup(Msg kmsg, BaseConnector connector)
    {
        // A match is set active and an event is sent; an unknown group id logs an error and sends
        // no event.
        MsgResponseActivateHandBookGroup msg = kmsg as MsgResponseActivateHandBookGroup;
        int groupId = msg.group_id;
        BossGraphGroupInfo info = _bossGraphGroupInfoList.Find((BossGraphGroupInfo _info) =>
        {
            return (_info.bossGroupId == groupId);
        });
        if (info != null)
        {
            info.isActive = true;
            EventManager.Send(EventEnum.onActiveBossGraphGroup, groupId);
        }
        else
        {
            Debug.LogError("OnMsgResponseActivateHandBookGroup could not find boss graph group: " + groupId);
        }
    }

    /// <summary>
    /// 分解图鉴碎片.
    /// </summary>
    /// <param name="gridIds"></param>
    public void MsgRequestResolvePieces(List<int>gridIds)
    {
        // The caller's list object is assigned straight into the message.
        MsgRequestResolvePieces msg = new MsgRequestResolvePieces();
        msg.grid_id = gridIds;
        NetManager.SendMsg(msg);
    }

    void OnMsgResponseResolvePieces(Msg kmsg, BaseConnector connector)
    {
        // Updates only the box level and exp; graph and group flags are left as they were.
        MsgResponseResolvePieces msg = kmsg as MsgResponseResolvePieces;
        bossGraphBoxInfo.lv = msg.manual_lv;
        bossGraphBoxInfo.exp = msg.manual_exp;

        EventManager.Send(EventEnum.onShanHaiRecordUpgrade);
    }

    /// <summary>
    /// Clears per-role state and rebuilds config entries as locked or inactive. Boss counts,
    /// bossGraphBoxInfo and listeners registered in InitEvent are left as they are, so the counts
    /// and box state keep their old values until the next responses.
    /// </summary>
    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();       
        _recordItemInfoDic.Clear();
        _hasRecordItemInfoDic.Clear();
        _allAttriDic.Clear();
        _bossGraphInfoList.Clear();
        _bossGraphGroupInfoList.Clear();
        _bossBookResovleItemCfgList.Clear();
        InitData();
    }
}
