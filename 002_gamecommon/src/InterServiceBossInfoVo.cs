/*
 * Client-side view models for cross-server bosses and statues, built from config rows and
 * refreshed from server data. InterServiceBossInfoVo holds one boss: values parsed from its
 * config, live status and respawn time, a per-player focus flag kept in PlayerPrefs, and a
 * once-per-death alert that ShouldNotice decides and NoticeSelf raises. The kill and drop records
 * turn server entries into localized text lines. InterServiceStatueHelper rebuilds its statue list
 * and its floor and dungeon lookups on each statue update, and tracks remaining daily collections
 * per drop type. InterServiceBossReliveHelper splits one config list into a cost type and a
 * per-attempt cost table.
 */
using System.Collections.Generic;
using game_common.net_msg;
using UnityEngine;
using BRIBETEC.Linq;
using BRIBETEC.Base.Utils;
using System;

public class InterServiceBossInfoVo
{
    private const string InterServiceBossFocusKey = "INTERSERVICEBOSSFOCUSKEY";

    public readonly string Name;

    public readonly int Index;

    public readonly int Id;

    public readonly int Level;

    public readonly int ResId;

    public readonly float ModelScale;

    public readonly List<int> VipInfo;

    public readonly Vector3 NpcPos;

    public readonly ConfigInterserviceboss BossConfig;

    /// <summary>
    /// Set once the focus flag has been read from PlayerPrefs, so the stored value is loaded at
    /// most once.
    /// </summary>
    private bool _isFoucsInit;

    private bool _isFoucs;

    private List<float> _modelParaList;

    public readonly List<InterServiceBossHitKillVo> HitKillHistoryList;

    public readonly List<List<string>> AttriInfoList;

    public readonly List<ConfigItemBase> DropItemList;

    /// <summary>
    /// Set when the alert for the current death has been shown, and cleared by UpdateBossBaseInfo
    /// when the status changes.
    /// </summary>
    private bool _hasNotive;

    public bool IsFocus
    {
        get 
        {
            // Loaded lazily on first read. While no player id is known (SelfPlayerID 0 or less),
            // it returns false and does not mark itself loaded, so a later read retries.
            if (!_isFoucsInit)  
            {
                if (RoleControl.SelfPlayerID > 0)
                {
                    // The key combines player and boss, so each character keeps separate focus
                    // flags.
                    _isFoucs = PlayerPrefs.GetInt(string.Format("{0}-{1}-{2}", InterServiceBossFocusKey, RoleControl.SelfPlayerID, Id), Constants.ZERO) == Constants.ONE;
                    // A stored focus is dropped, both in memory and in PlayerPrefs, once the
                    // player's level has reached the boss's no-reward level.
                    if (_isFoucs && IsNoReward())
                    {
                        PlayerPrefs.SetInt(string.Format("{0}-{1}-{2}", InterServiceBossFocusKey, RoleControl.SelfPlayerID, Id), Constants.ZERO);
                        _isFoucs = false;
                    }
                    _isFoucsInit = true;
                }
            }
            return _isFoucs;
        }
    }

    public List<float> ModelParaList
    {
        get 
        {
            // Parsed from the config's modelpara string on first access and cached for later
            // reads.
            return _modelParaList ?? (_modelParaList = StringUtil.FormatStr2ListFloat(BossConfig.modelpara, Constants.COMMA_SPLIT_CHAR));
        }
    }

    public int NextBornTime
    {
        get;
        private set;
    }

    public WorldBossStatus Status
    {
        get;
        private set;
    }

    public InterServiceBossInfoVo(ConfigInterserviceboss config)
    {
        Name = config.name;
        Id = config.ID;
        // Index and Id both take the config ID.
        Index = config.ID;
        Level = config.level;
        VipInfo = StringUtil.FormatStr2IntList(config.VIPneed, Constants.COMMA_SPLIT_CHAR);
        var npcConfig = ConfigManager.GetConfig<ConfigMonster>(config.monsterid);
        ResId = npcConfig.ResID;
        ModelScale = npcConfig.UIScaleValue;
        // The coordinate string needs at least two values: the first becomes x and the second z,
        // with y set to 0.
        var posList = StringUtil.FormatStr2IntList(config.coordinate, Constants.COMMA_SPLIT_CHAR);
        NpcPos = new Vector3(posList[0], 0f, posList[1]);
        BossConfig = config;
        HitKillHistoryList = new List<InterServiceBossHitKillVo>();
        AttriInfoList = StringUtil.FormatStr22DList(config.info);
        // Each comma-separated entry in dropshow is an item id, looked up as an item config.
        DropItemList = StringUtil.FormatStr2List(config.dropshow, Constants.COMMA_SPLIT_CHAR).Select(v => ConfigManager.GetConfig<ConfigItemBase>(Convert.ToInt32(v))).ToList();
    }

    public void UpdateBossBaseInfo(InterServiceBossBaseInfo info)
    {
        NextBornTime = info.next_time;
        var status = (WorldBossStatus)info.state;
        // A status change re-arms the alert, so the next death can notify again.
        if (status != Status)
        {
            _hasNotive = false;
        }
        Status = status;
    }
         
    public void UpdateHitKillInfo(List<InterServiceBossKillInfo> list)
    {
        // Newest kills come first. The loop indexes HitKillHistoryList up to the incoming count,
        // so it depends on EnsureCapacity making that many entries available.
        list = list.OrderByDescending(v => v.time).ToList();
        var killCount = list.Count;
        Extensions.EnsureCapacity(HitKillHistoryList, killCount);
        for (var i = 0; i < killCount; i++)
        {
            HitKillHistoryList[i].Update(list[i]);
        }
    }

    public void SetFocus(bool isFocus)
    {
        _isFoucs = isFocus;
        // Writes PlayerPrefs under the same key format that IsFocus reads.
        PlayerPrefs.SetInt(string.Format("{0}-{1}-{2}", InterServiceBossFocusKey, RoleControl.SelfPlayerID, Id), isFocus ? Constants.ONE : Constants.ZERO);
    }

    public bool IsNoReward()
    {
        // True once the player's level is at or above the config's norewardlvl.
        return BossConfig.norewardlvl <= RoleControl.SelfData._level;
    }

    /// <summary>
    /// Lead time, taken from a config constant when the class is first used, that ShouldNotice
    /// compares with the time left until respawn.
    /// </summary>
    private static readonly int NoticeBeforeTime = (int)ConfigManager.GetConfig<ConfigConstconfig>(260009).ConstValue;

    public bool ShouldNotice()
    {
        // True once per death. For example, with lead 300, NextBornTime 10300 and server
        // time 10000, a watched, dead boss gives 300 <= 300 and raises the alert.
        return IsFocus && !IsNoReward() && !_hasNotive && Status == WorldBossStatus.Dead && NextBornTime - Util.GetServerTime() <= NoticeBeforeTime;
    }

    public void NoticeSelf()
    {
        // Set before the no-reward check, so a skipped alert also stays suppressed until the
        // status changes.
        _hasNotive = true;
        if (IsNoReward())
        {
            return;
        }
        var bossType = "跨服BOSS";
        var floor = string.Concat(BossConfig.Floor, "层");
        // Confirming the alert asks InterServiceBossControl to enter this boss by Id.
        UIManager.Instance.GetWndIntance<WndAlert>().Show(string.Format(LanguageManager.GetWord(320004), Name, Level, bossType, floor), 
                                                                        LanguageManager.GetWord(1000040),
                                                                        LanguageManager.GetWord(1000041),
                                                                        null, 
                                                                        o =>
                                                                        {
                                                                            ControlManager.Get<InterServiceBossControl>().TryEnterInterServiceBoss(Id);
                                                                        });
    }
}

public class InterServiceBossHitKillVo
{
    public uint KillId
    {
        get;
        private set;
    }

    public int KillTime
    {
        get;
        private set;
    }

    public string KillName
    {
        get;
        private set;
    }

    public string KillInfo
    {
        get;
        private set;
    }

    public void Update(InterServiceBossKillInfo info)
    {
        KillId = info.id;
        KillTime = info.time;
        KillName = info.name;
        var killDateTime = Util.ConvertDatetime(KillTime);
        // Each field is padded to two digits; for example 9:05:30 gives "09", "05" and "30".
        var hour = killDateTime.Hour >= 10 ? killDateTime.Hour.ToString() : "0" + killDateTime.Hour;
        var min = killDateTime.Minute >= 10 ? killDateTime.Minute.ToString() : "0" + killDateTime.Minute;
        var sec = killDateTime.Second >= 10 ? killDateTime.Second.ToString() : "0" + killDateTime.Second;
        KillInfo = LanguageManager.GetError(820010, hour, KillName, min, sec, KillId);
    }
}

public class InterServiceBossDropVo
{
    public int DropTime
    {
        get;
        private set;
    }

    public int DropItemId
    {
        get;
        private set;
    }

    public uint PlayerId
    {
        get;
        private set;
    }

    public string PlayerName
    {
        get;
        private set;
    }

    public string DropInfo
    {
        get;
        private set;
    }

    public void Update(InterServiceBossDropInfo info, string bossName, int bossId)
    {
        DropTime = info.time;
        DropItemId = info.item_id;
        PlayerId = info.id;
        PlayerName = info.name;
        var bossConfig = ConfigManager.GetConfig<ConfigInterserviceboss>(bossId);
        var itemConfig = ConfigManager.GetConfig<ConfigItemBase>(DropItemId);
        // The map name is found through boss config, then dungeonconfig, then the dungeon's MapId,
        // then the map config's Name. The item name is formatted with its quality colour.
        DropInfo = LanguageManager.GetError(820011, Util.ConvertUTCTimeToStringTime(DropTime, false), PlayerId, PlayerName, ConfigManager.GetConfig<ConfigMapconfig>(ConfigManager.GetConfig<ConfigDungeonconfig>(bossConfig.dungeonconfig).MapId).Name, bossName, DropItemId, Quality.GetQualityColorStr(itemConfig.Quality), itemConfig.ItemName);
    }
}

public class InterServiceStatueHelper
{
    public List<InterServiceStatueVo> StatueList
    {
        get;
        private set;
    }

    /// <summary>
    /// All statue config rows, read once when the helper is created and used as the fallback in
    /// GetStatueDropTypeLeftTime.
    /// </summary>
    private readonly List<ConfigInterservicestatue> _statueList = ConfigManager.GetConfigs<ConfigInterservicestatue>().Cast<ConfigInterservicestatue>().ToList();

    private readonly Dictionary<int, List<InterServiceStatueVo>> _statueFloorMap;

    private readonly Dictionary<int, List<InterServiceStatueVo>> _statueDungeonMap;

    /// <summary>
    /// Per-floor and per-dungeon counts are cached when first requested and are never cleared.
    /// </summary>
    private readonly Dictionary<int, int> _statueNumMap;

    private readonly Dictionary<int, int> _statueNumDungeonMap;

    /// <summary>
    /// Maps a drop type to its remaining daily collections, rebuilt from each drop update.
    /// </summary>
    private readonly Dictionary<int, int> _statueDropLeftTime;

    public InterServiceStatueHelper()
    {
        StatueList = new List<InterServiceStatueVo>();
        _statueFloorMap = new Dictionary<int, List<InterServiceStatueVo>>();
        _statueDungeonMap = new Dictionary<int, List<InterServiceStatueVo>>();
        _statueNumMap = new Dictionary<int, int>();
        _statueNumDungeonMap = new Dictionary<int, int>();
        _statueDropLeftTime = new Dictionary<int, int>();
    }

    public void UpdateStatueInfo(List<StatueBaseInfo> list)
    {
        // Sorting by type fixes list order. Each existing entry is then overwritten by position,
        // which depends on EnsureCapacity providing enough entries.
        var infoOrderedList = list.OrderBy(v => v.type).ToList();
        _statueFloorMap.Clear();
        _statueDungeonMap.Clear();
        Extensions.EnsureCapacity(StatueList, infoOrderedList.Count);
        StatueList.Foreach((v, index) => v.Update(infoOrderedList[index]));
        // Builds floors 1 through the highest layer, holding only visible statues ordered by Id; a
        // floor with none still gets an empty list.
        for (var i = 0; i < StatueList.Max(v => v.Info.layer); i++)
        {
            var index = i;
            _statueFloorMap.Add(i + Constants.ONE, StatueList.Where(v => v.Info.layer == index + Constants.ONE && v.Info.isshow == Constants.ONE).OrderBy(v => v.Id).ToList());
        }
        StatueList.Select(v => Convert.ToInt32(v.Info.dungeonid)).Foreach(v =>
        {
            if (!_statueDungeonMap.ContainsKey(v))
            {
                // The first statue seen for a dungeon creates its entry, which collects every
                // visible statue of that dungeon at once.
                _statueDungeonMap.Add(v, StatueList.Where(vv => Convert.ToInt32(vv.Info.dungeonid) == v && vv.Info.isshow == Constants.ONE).OrderBy(vv => vv.Id).ToList());
            }
        });
    }

    public void UpdateStatueDropInfo(List<StatueCollectBaseInfo> info)
    {
        var configList = ConfigManager.GetConfigs<ConfigInterservicestatue>().Cast<ConfigInterservicestatue>();
        _statueDropLeftTime.Clear();
        // Remaining count is dailytime from the first config row with a matching droptyp, minus
        // times used; for example dailytime 5 and times 2 leave 3. Each drop_type may appear only
        // once, because Add throws on a repeated key.
        info.Foreach(v => _statueDropLeftTime.Add(v.drop_type, configList.First(vv => Convert.ToInt32(vv.droptyp) == v.drop_type).dailytime - v.times));
    }

    public int GetStatueNumShouldShow(int floor)
    {
        if (_statueNumMap.ContainsKey(floor))
        {
            return _statueNumMap[floor];
        }
        // Counts only visible configs for this floor's current group. Later calls return the
        // stored number without calling GetFloorGroup again.
        var group = InterServiceBossModel.GetFloorGroup(floor);
        _statueNumMap.Add(floor, ConfigManager.GetConfigs<ConfigInterservicestatue>().Cast<ConfigInterservicestatue>().Count(v => v.layer == floor && v.group == group && v.isshow == Constants.ONE));
        return _statueNumMap[floor];
    }

    public int GetStatueDropTypeLeftTime(int dropType)
    {
        // A drop type the server has not reported gets the config's full dailytime, matched by
        // comparing droptyp as a string.
        return _statueDropLeftTime.ContainsKey(dropType) ? _statueDropLeftTime[dropType] : _statueList.First(v => v.droptyp == dropType.ToString()).dailytime;
    }

    public InterServiceStatueVo GetStatueVoByFloorAndIndex(int floor, int index)
    {
        if (_statueFloorMap.ContainsKey(floor))
        {
            var group = InterServiceBossModel.GetFloorGroup(floor);
            // Only statues in the floor's current group count, so index is a position inside that
            // group and not inside the whole floor list.
            var groupStatue = _statueFloorMap[floor].Where(v => v.Info.group == group).ToList();
            if (groupStatue.Count > index)
            {
                return groupStatue[index];
            }
        }
        return null;
    }

    public int GetStatueNumShouldShowInDungeon(int dungeonId)
    {
        if (_statueNumDungeonMap.ContainsKey(dungeonId))
        {
           return _statueNumDungeonMap[dungeonId]; 
        }
         // Unlike the per-floor count, this one ignores group and counts every visible statue in
         // the dungeon.
         _statueNumDungeonMap.Add(dungeonId, ConfigManager.GetConfigs<ConfigInterservicestatue>().Cast<ConfigInterservicestatue>().Count(v => Convert.ToInt32(v.dungeonid) == dungeonId && v.isshow == Constants.ONE));
        return _statueNumDungeonMap[dungeonId];
    }

    public InterServiceStatueVo GetStatueVoByDungeonIdAndIndex(int dungeonId, int index)
    {
        if (_statueDungeonMap.ContainsKey(dungeonId) && _statueDungeonMap[dungeonId].Count > index)
        {
            return _statueDungeonMap[dungeonId][index];
        }
        return null;
    }

    public InterServiceStatueVo GetStatueVoByFloor(int floor)
    {
        return StatueList.FirstOrDefault(v => v.Info.layer == floor);
    }

    public InterServiceStatueVo GetStatueVo(int id)
    {
        return StatueList.FirstOrDefault(v => v.Id == id);
    }

    public InterServiceStatueVo GetStatueVoByFadeId(int fadeId)
    {
        return StatueList.FirstOrDefault(v => v.FakeId == fadeId);        
    }

    public bool IsInterServiceStatueNpc(int npcId)
    {
        return ConfigManager.GetConfigs<ConfigInterservicestatue>().Cast<ConfigInterservicestatue>().Any(v => v.npc == npcId);
    }
}

public class InterServiceStatueVo
{
    public ConfigInterservicestatue Info
    {
        get;
        private set;
    }

    public int Id
    {
        get;
        private set;
    }

    public int FakeId
    {
        get;
        private set;
    }

    public int Num
    {
        get;
        private set;
    }

    public int NextBornTime
    {
        get;
        private set;
    }

    public void Update(StatueBaseInfo info)
    {
        Info = ConfigManager.GetConfig<ConfigInterservicestatue>(info.type);
        Id = info.type;
        // A second id offset by Constants.TEN_THOUSAND, which GetStatueVoByFadeId looks up.
        FakeId = info.type + Constants.TEN_THOUSAND;
        Num = info.num;
        NextBornTime = info.time;
    }

    public void UpdateNextBornTime()
    {
        var curTime = Util.GetServerTime();
        // Moves the respawn time forward in whole periods until it is no longer in the past; for
        // example 1000 with updatetime 100 and server time 1250 becomes 1300.
        while (NextBornTime < curTime)
        {
            NextBornTime += Info.updatetime;
        }
    }
}

public class InterServiceBossReliveHelper
{
    private readonly List<int> _reliveCostList;

    public int ReliveCostType
    {
        get;
        private set;
    }

    public string KillName;

    public bool CanNormalRelive;

    public int ReliveNum;

    public InterServiceBossReliveHelper()
    {
        // The first list value is the cost type. The rest are costs indexed by relive count, so
        // the list needs at least two values.
        _reliveCostList = StringUtil.FormatStr2IntList(ConfigManager.GetConfig<ConfigConstconfig>(260003).ConstList, Constants.COMMA_SPLIT_CHAR);
        ReliveCostType = _reliveCostList[0];
        _reliveCostList.RemoveAt(0);
    }

    public int GetReliveCost()
    {
        var count = _reliveCostList.Count;
        // Past the end of the table the last cost repeats; for costs 10, 20 and 50, ReliveNum 1
        // gives 20 and ReliveNum 5 gives 50.
        if (ReliveNum < count)
        {
            return _reliveCostList[ReliveNum];
        }
        return _reliveCostList[count - 1];
    }
}
