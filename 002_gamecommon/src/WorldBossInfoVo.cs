/*
 * Client-side view objects for the boss screens, built from static config rows and refreshed from
 * server messages. WorldBossInfoVo is built from one of three config tables (world/home, personal
 * or abyss), copies the common fields, and parses that table's strings for attributes, drops and
 * model parameters on first use. Server updates set its respawn time, status and kill history. A
 * per-player focus flag saved in PlayerPrefs drives a one-shot respawn reminder. The smaller
 * classes format kill and drop texts, pick relive costs, hold roll items with abandon deadlines,
 * and map each boss uid to its last drop owner and team.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using BRIBETEC;
using BRIBETEC.Base.Utils;
using BRIBETEC.Linq;

/// <summary>
/// 客户端的Boss信息Vo，与protobuffer无关
/// </summary>
public class WorldBossInfoVo
{
    public readonly string Name;
    public readonly string MapName;
    /// <summary>
    /// Zero-based position derived from the config ID minus a per-table offset; each constructor
    /// shows its own offset.
    /// </summary>
    public readonly int Index;
    public readonly uint Id;
    public readonly int Level;
    public readonly int NpcId;
    public readonly int ResId;
    public readonly float ModelScale;
    public readonly EnumBossType BossType;
    public readonly List<int> VipInfo;
    /// <summary>
    /// X and Z come from the first two numbers of the coordinate string and Y is always 0; the
    /// personal-boss constructor leaves it at its default.
    /// </summary>
    public readonly Vector3 NpcPos;

    /// <summary>
    /// Only the reference matching the constructor used is set and the other two stay null, so code
    /// reading them checks BossType first, as IsNoReward and NoticeSelf do.
    /// </summary>
    public readonly ConfigWorldbossconfig BossConfig;
    public readonly ConfigPersonbossconfig PersonBossConfig;
    public readonly ConfigAbyssbossconfig AbyssBossConfig;

    /// <summary>
    /// Records whether IsFocus has already read PlayerPrefs, so the stored value is loaded at most
    /// once per instance.
    /// </summary>
    private bool _isFoucsInit;
    private bool _isFoucs;

    //Boss下次复活时间
    public int NextBornTime { get; private set; }
    //Boss当前状态
    public WorldBossStatus Status { get; private set; }

    public bool IsFocus
    {
        get
        {
            if (_isFoucsInit)
            {
                return _isFoucs;
            }
            // Until the own player ID is positive, nothing is read and the flag is not marked
            // loaded, so a later call tries again.
            if (RoleControl.SelfPlayerID > 0)
            {
                // The key is per player and per boss, e.g. player 1234 and boss 105 give
                // "WORLDBOSSFOCUSKEY-1234-105"; a missing key reads as 0, meaning not focused.
                _isFoucs = PlayerPrefs.GetInt(string.Format("{0}-{1}-{2}", WorldBossFocusKey, RoleControl.SelfPlayerID, Id), 0) == 1;
                if (_isFoucs && IsNoReward())
                {
                    //需要判断服务器上的等级是否生效，若等级达到，直接设置为无法关注状态
                    PlayerPrefs.SetInt(string.Format("{0}-{1}-{2}", WorldBossFocusKey, RoleControl.SelfPlayerID, Id), 0);
                    _isFoucs = false;
                }
                _isFoucsInit = true;
            }
            return _isFoucs;
        }
    }

    /// <summary>
    /// Private copies of the public config references that the lazy getters below read; only the
    /// one for this boss's table is non-null.
    /// </summary>
    private ConfigWorldbossconfig _configWorldbossconfig;
    private ConfigPersonbossconfig _configPersonbossconfig;
    private ConfigAbyssbossconfig _configAbyssbossconfig;

    /// <summary>
    /// Parsed from the matching table's info string on first read and then cached; Normal and Home
    /// both read the world boss table, and any other type gets an empty list.
    /// </summary>
    public List<List<string>> AttriInfoList
    {
        get
        {
            if (_attriInfoList == null)
            {
                if (BossType == EnumBossType.Normal || BossType == EnumBossType.Home)
                {
                    _attriInfoList = StringUtil.FormatStr22DList(_configWorldbossconfig.info);
                }
                else if (BossType == EnumBossType.Person)
                {
                    _attriInfoList = StringUtil.FormatStr22DList(_configPersonbossconfig.info);
                }
                else if (BossType == EnumBossType.Abyss)
                {
                    _attriInfoList = StringUtil.FormatStr22DList(_configAbyssbossconfig.info);
                }
                else
                {
                    _attriInfoList = new List<List<string>>();
                }
            }
            return _attriInfoList;
        }
    }

    /// <summary>
    /// Each entry of the table's dropshow string is converted to an int and looked up as an item
    /// config, keeping config order.
    /// </summary>
    public List<ConfigItemBase> DropItemList
    {
        get
        {
            if (_dropItemList == null)
            {
                if (BossType == EnumBossType.Normal || BossType == EnumBossType.Home)
                {
                    _dropItemList = StringUtil.FormatStr2List(_configWorldbossconfig.dropshow).Select(v => ConfigManager.GetConfig<ConfigItemBase>(Convert.ToInt32(v))).ToList();
                }
                else if (BossType == EnumBossType.Person)
                {
                    _dropItemList = StringUtil.FormatStr2List(_configPersonbossconfig.dropshow).Select(v => ConfigManager.GetConfig<ConfigItemBase>(Convert.ToInt32(v))).ToList();
                }
                else if (BossType == EnumBossType.Abyss)
                {
                    _dropItemList = StringUtil.FormatStr2List(_configAbyssbossconfig.dropshow).Select(v => ConfigManager.GetConfig<ConfigItemBase>(Convert.ToInt32(v))).ToList();
                }
                else
                {
                    _dropItemList = new List<ConfigItemBase>();
                }
            }
            return _dropItemList;
        }
    }

    /// <summary>
    /// Only personal bosses (mustdropshow) and abyss bosses (joindropshow) have guaranteed drops;
    /// world and home bosses get an empty list.
    /// </summary>
    public List<ConfigItemBase> MustDropItemList
    {
        get
        {
            if (_mustDropItemList == null)
            {
                if (BossType == EnumBossType.Person)
                {
                    _mustDropItemList = StringUtil.FormatStr2List(_configPersonbossconfig.mustdropshow).Select(v => ConfigManager.GetConfig<ConfigItemBase>(Convert.ToInt32(v))).ToList();
                }
                else if (BossType == EnumBossType.Abyss)
                {
                    _mustDropItemList = StringUtil.FormatStr2List(_configAbyssbossconfig.joindropshow).Select(v => ConfigManager.GetConfig<ConfigItemBase>(Convert.ToInt32(v))).ToList();
                }
                else
                {
                    _mustDropItemList = new List<ConfigItemBase>();
                }
            }
            return _mustDropItemList;
        }
    }

    public List<float> ModelParaList
    {
        get
        {
            if (_modelParaList == null)
            {
                if (BossType == EnumBossType.Normal || BossType == EnumBossType.Home)
                {
                    _modelParaList = StringUtil.FormatStr2ListFloat(_configWorldbossconfig.modelpara);
                }
                else if (BossType == EnumBossType.Person)
                {
                    _modelParaList = StringUtil.FormatStr2ListFloat(_configPersonbossconfig.modelpara);
                }
                else if (BossType == EnumBossType.Abyss)
                {
                    _modelParaList = StringUtil.FormatStr2ListFloat(_configAbyssbossconfig.modelpara);
                }
                else
                {
                    _modelParaList = new List<float>();
                }
            }
            return _modelParaList;
        }
    }

    //Boss上次击杀信息
    public readonly List<WorldBossHitKillVo> HitKillHistoryList;

    /// <summary>
    /// These caches stay null until their property is first read and are never reset, so each
    /// config string is parsed at most once per instance.
    /// </summary>
    private List<List<string>> _attriInfoList;

    private List<ConfigItemBase> _dropItemList;
    private List<ConfigItemBase> _mustDropItemList;

    private List<float> _modelParaList;

    /// <summary>
    /// Set by NoticeSelf and cleared by UpdateBossBaseInfo whenever the status changes, so a
    /// reminder fires once per status period.
    /// </summary>
    private bool _hasNotive;

    /// <summary>
    /// Type 0 gives Index = ID - 1 and any other type gives ID - 101, e.g. ID 3 with type 0 gives 2
    /// and ID 105 with type 1 gives 4. The dungeon and NPC rows are read without a null check, so
    /// they must exist.
    /// </summary>
    public WorldBossInfoVo(ConfigWorldbossconfig config)
    {
        _configWorldbossconfig = config;
        Name = config.name;
        Id = (uint) config.ID;
        Index = ((config.Type == 0) ? config.ID : config.ID - 100) - 1;
        Level = config.level;
        VipInfo = StringUtil.FormatStr2IntList(config.VIPneed);
        MapName = ConfigManager.GetConfig<ConfigDungeonconfig>(config.dungeonid).Name;
        NpcId = config.livenpc;
        ConfigNpc npc = ConfigManager.GetConfig<ConfigNpc>(NpcId);
        ResId = npc.ResID;
        ModelScale = npc.ScaleUIValue;
        List<int> poslist = StringUtil.FormatStr2IntList(config.coordinate);
        NpcPos = new Vector3(poslist[0], 0, poslist[1]);
        BossConfig = config;
        BossType = (EnumBossType) config.Type;
        HitKillHistoryList = new List<WorldBossHitKillVo>();
    }
    /// <summary>
    /// Index = ID - 201, e.g. ID 203 gives 2. If the monster row is missing, ResId and ModelScale
    /// stay 0.
    /// </summary>
    public WorldBossInfoVo(ConfigPersonbossconfig config)
    {
        _configPersonbossconfig = config;
        Name = config.monstername;
        Id = (uint) config.ID;
        Index = config.ID - 200 - 1;
        Level = config.monsterlv;
        VipInfo = StringUtil.FormatStr2IntList(config.VIPneed);
        MapName = ConfigManager.GetConfig<ConfigDungeonconfig>(config.dungeonid).Name;
        ConfigMonster npc = ConfigManager.GetConfig<ConfigMonster>(config.monsterid);
        if(npc!=null)
        {
            ResId = npc.ResID;
            ModelScale = npc.UIScaleValue;
        }
        PersonBossConfig = config;
        BossType = EnumBossType.Person;
    }

    /// <summary>
    /// Index = ID - 301. The VIP list is always empty for abyss bosses, and BossType is taken from
    /// the row's type field.
    /// </summary>
    public WorldBossInfoVo(ConfigAbyssbossconfig config)
    {
        _configAbyssbossconfig = config;
        Name = config.name;
        Id = (uint) config.ID;
        Index = config.ID - 300 - 1;
        Level = config.level;
        VipInfo = new List<int>();
        MapName = ConfigManager.GetConfig<ConfigDungeonconfig>(config.dungeonconfig).Name;
        ConfigMonster npc = ConfigManager.GetConfig<ConfigMonster>(config.monsterid);
        if(npc!=null)
        {
            ResId = npc.ResID;
            ModelScale = npc.UIScaleValue;
        }
        var poslist = StringUtil.FormatStr2IntList(config.coordinate);
        NpcPos = new Vector3(poslist[0], 0, poslist[1]);
        AbyssBossConfig = config;
        BossType = (EnumBossType) config.type;
        HitKillHistoryList = new List<WorldBossHitKillVo>();
    }

    #region 深渊Boss特有数据

    /// <summary>
    /// 深渊Boss独有，是否已经进入条件
    /// </summary>
    public bool IsAbyssEnterConditionFit()
    {
        // The abyss config is only set for abyss bosses, so other types return false before it is
        // read.
        if (BossType != EnumBossType.Abyss)
        {
            return false;
        }
        // Both limits are inclusive and both must be met: the own level against playerlvllimit and
        // the server world level against world_lv_limit.
        return RoleControl.SelfData._level >= AbyssBossConfig.playerlvllimit && ModelManager.Get<WorldLevelModel>().WorldLevel >= AbyssBossConfig.world_lv_limit;
    }

    #endregion

    #region 世界Boss信息更新

    //更新boss的基础信息
    public void UpdateBossBaseInfo(game_common.net_msg.WorldBossBaseInfo info)
    {
        NextBornTime = info.next_time;
        var status = (WorldBossStatus)info.state;
        // The old status is compared before it is overwritten; any change re-arms the reminder in
        // ShouldNotice.
        if (status != Status)
        {
            _hasNotive = false;
        }
        Status = status;
    }

    //更新boss的击杀信息
    public void UpdateHitKillInfo(List<game_common.net_msg.WorldBossKillInfo> list)
    {
        //对数据按照击杀时间进行排序
        list = list.OrderByDescending(v => v.time).ToList();

        // After the newest-first sort, index 0 holds the latest kill. The loop relies on
        // EnsureCapacity leaving at least length entries in HitKillHistoryList.
        int length = list.Count;
        Extensions.EnsureCapacity(HitKillHistoryList, length);
        for (int i = 0; i < length; i++)
        {
            HitKillHistoryList[i].Update(list[i]);
        }
    }

    #endregion

    #region Boss关注

    /// <summary>
    /// Updates the cached flag and the stored value at once, using the same key format as IsFocus.
    /// </summary>
    public void SetFocus(bool isFocus)
    {
        _isFoucs = isFocus;
        PlayerPrefs.SetInt(string.Format("{0}-{1}-{2}", WorldBossFocusKey, RoleControl.SelfPlayerID, Id), isFocus ? 1 : 0);
    }
    private const string WorldBossFocusKey = "WORLDBOSSFOCUSKEY";

    //关注是否已经无效
    public bool IsNoReward()
    {
        // The own level is compared inclusively with the table's norewardlvl, e.g. norewardlvl 200
        // and level 200 gives true; personal bosses never lose their reward.
        if (BossType == EnumBossType.Abyss)
        {
            return (AbyssBossConfig.norewardlvl <= RoleControl.SelfData._level);
        }
        if (BossType == EnumBossType.Person)
        {
            return false;
        }
        return BossConfig.norewardlvl <= RoleControl.SelfData._level;
    }

    #endregion

    #region 关注定时提示

    //关注定时时间
    private static readonly int NoticeBeforeTime = (int)ConfigManager.GetConfig<ConfigConstconfig>((int)ConstEnum.WORLD_BOSS_CHECKTIME).ConstValue;

    public bool ShouldNotice()
    {
        // A reminder fires only for a focused, rewarding boss that is currently dead, and only
        // once per death; a status change resets _hasNotive.
        if (!IsFocus || IsNoReward() || _hasNotive || Status != WorldBossStatus.Dead)
        {
            return false;
        }
        // E.g. NextBornTime 10000, server time 9950 and NoticeBeforeTime 60 give 50 <= 60, so a
        // reminder is due; a respawn time already passed also qualifies.
        return NextBornTime - Util.GetServerTime() <= NoticeBeforeTime;
    }

    public void NoticeSelf()
    {
        // The flag is set before the reward check, so a boss that no longer rewards is not checked
        // again until its status changes.
        _hasNotive = true;

        if (IsNoReward())
        {
            return;
        }

        string bossTypeName = "世界BOSS";
        string mapName = "";
        // Home bosses and the fallback branch (Normal and any unlisted type) show the config's
        // floorshow as the map text, while personal and abyss bosses leave it empty.
        if (BossType == EnumBossType.Home)
        {
            bossTypeName = "BOSS之家";
            mapName = BossConfig.floorshow;
        }
        else if (BossType == EnumBossType.Person)
        {
            bossTypeName = "个人BOSS";
        }
        else if (BossType == EnumBossType.Abyss)
        {
            bossTypeName = "深渊BOSS";
        }
        else
        {
            mapName = BossConfig.floorshow;
        }

        // The message is filled with name, level, type label and map text in that order, and the
        // confirm callback asks WorldBossControl to enter this boss by Id.
        UIManager.Instance.GetWndIntance<WndAlert>().Show(string.Format(LanguageManager.GetWord(320004), Name, Level, bossTypeName, mapName), LanguageManager.GetWord(1000040),
            LanguageManager.GetWord(1000041),
            null, (obj) => { ControlManager.Get<WorldBossControl>().TryEnterWorldBoss(Id); });
    }

    #endregion
}

/// <summary>
/// 击杀相关的数据
/// </summary>
public class WorldBossHitKillVo
{
    public uint KillId { get; private set; }
    public int KillTime { get; private set; }
    public string KillName { get; private set; }

    //玩家击杀boss的描述
    public string KillInfo { get; private set; }

    /// <summary>
    /// Copies the server record and builds the display text; hour, minute and second are padded to
    /// two digits, e.g. 9:05:07 gives "09", "05" and "07".
    /// </summary>
    public void Update(game_common.net_msg.WorldBossKillInfo info)
    {
        KillId = info.id;
        KillTime = info.time;
        KillName = info.name;

        DateTime dt = Util.ConvertDatetime(KillTime);
        string hourStr = dt.Hour >= 10 ? dt.Hour.ToString() : "0" + dt.Hour;
        string minuteStr = dt.Minute >= 10 ? dt.Minute.ToString() : "0" + dt.Minute;
        string secondStr = dt.Second >= 10 ? dt.Second.ToString() : "0" + dt.Second;

        // The arguments go to the text template in the order hour, killer name, minute, second,
        // killer ID.
        KillInfo = LanguageManager.GetError((int)ErrorEnum.ERR_BOSS_HIT_KILL_INFO, hourStr, KillName, minuteStr, secondStr, KillId);
    }
}

/// <summary>
/// 掉落相关数据
/// </summary>
public class WorldBossDropVo
{
    public int DropTime { get; private set; }
    public uint DropItemId { get; private set; }
    public uint PlayerId { get; private set; }
    public string PlayerName { get; private set; }

    //玩家获得boss掉落的描述
    public string DropInfo { get; private set; }

    /// <summary>
    /// Looks up the boss view by bossId for its map name and the item config for quality colour and
    /// name; both are read directly, so they must exist. The boss name comes from the caller, not
    /// from the view.
    /// </summary>
    public void Update(game_common.net_msg.WorldBossDropInfo info, string bossName, uint bossId)
    {
        DropTime = info.time;
        DropItemId = info.item_id;
        PlayerId = info.id;
        PlayerName = info.name;

        WorldBossInfoVo bossInfoVo = ModelManager.Get<WorldBossModel>().BossInfoHelper.GetBossInfoVo(bossId);
        ConfigItemBase itemConfig = ConfigManager.GetConfig<ConfigItemBase>((int)DropItemId);

        DropInfo = LanguageManager.GetError((int)ErrorEnum.ERR_BOSS_DROP_INFO, Util.ConvertUTCTimeToStringTime(DropTime, false), PlayerId, PlayerName, bossInfoVo.MapName,
            bossName, DropItemId, Quality.GetQualityColorStr(itemConfig.Quality), itemConfig.ItemName);
    }
}

/// <summary>
/// 世界boss复活的相关数据神马的
/// </summary>
public class WorldBossReliveHelper
{

    //复活的类型
    public int ReliveCostType { get; private set; }

    //普通复活的消耗数量
    private readonly List<int> _reliveCostList;

    //击杀boss的玩家
    public string KillName;

    //判断是否可以普通复活
    public bool CanNormalRelive;
    //复活次数
    public int ReliveNum;

    /// <summary>
    /// The constant list holds the cost type first and then the costs, e.g. "2,10,20,50" gives type
    /// 2 and costs [10, 20, 50].
    /// </summary>
    public WorldBossReliveHelper()
    {
        _reliveCostList = StringUtil.FormatStr2IntList(ConfigManager.GetConfig<ConfigConstconfig>((int)ConstEnum.WORLD_BOSS_RELIVECOST).ConstList);
        ReliveCostType = _reliveCostList[0];
        _reliveCostList.RemoveAt(0);
    }

    /// <summary>
    /// Uses ReliveNum as the index and clamps to the last cost, e.g. with [10, 20, 50] the values
    /// 0, 1 and 5 give 10, 20 and 50; at least one cost must follow the type.
    /// </summary>
    public int GetReliveCost()
    {
        int length = _reliveCostList.Count;
        if (ReliveNum < length)
        {
            return _reliveCostList[ReliveNum];
        }
        return _reliveCostList[length - 1];
    }
}

/// <summary>
/// 世界Boss掉落信息，不在固定数据中
/// </summary>
public class WorldBossRollHelper
{
    public uint RollId { get; private set; }
    public List<WorldBossRollItem> ItemList { get; private set; }

    public WorldBossRollHelper()
    {
        ItemList = new List<WorldBossRollItem>();
    }

    /// <summary>
    /// Replaces the whole item list, and each new item computes its own abandon deadline when it is
    /// built.
    /// </summary>
    public void UpdateRolleInfo(uint rollId, List<uint> items)
    {
        RollId = rollId;
        ItemList =
            items.Select(v => new WorldBossRollItem(v, rollId))
                .ToList();
    }

    /// <summary>
    /// Removes only the first item with this ID and sends the update event only when something was
    /// removed.
    /// </summary>
    public void DumpItem(uint id)
    {
        for (int i = 0; i < ItemList.Count; i++)
        {
            if (ItemList[i].ItemId == id)
            {
                ItemList.Remove(ItemList[i]);
                EventManager.Send(EventEnum.OnWorldBossRollInfoUpdate);
                break;
            }
        }
    }
}

public class WorldBossRollItem
{
    public readonly uint ItemId;
    public readonly uint RollId;
    public readonly ulong AutoAbandonTime;
    public readonly ConfigItemBase ItemConfig;

    public WorldBossRollItem(uint itemId, uint rollId)
    {
        ItemId = itemId;
        RollId = rollId;
        // Deadline in server milliseconds: now plus the constant times 1000, e.g. a constant of 30
        // gives now + 30000.
        AutoAbandonTime = Util.GetServerMilliseconds() + (ulong)(ConfigManager.GetConfig<ConfigConstconfig>((int)ConstEnum.BOSS_AUTO_TIME).ConstValue * 1000);
        ItemConfig = ConfigManager.GetConfig<ConfigItemBase>((int)itemId);
    }
}

/// <summary>
/// Boss信息归属辅助类，用于记录boss最后伤害的人，之后发放该boss的掉落信息
/// </summary>
public class BossDropHelper
{
    public readonly Dictionary<uint, uint> BossDropPlayerIdMap;
    public readonly Dictionary<uint, int> BossDropTeamIdMap;

    public BossDropHelper()
    {
        BossDropPlayerIdMap = new Dictionary<uint, uint>();
        BossDropTeamIdMap = new Dictionary<uint, int>();
    }

    /// <summary>
    /// Both maps are cleared and rebuilt from the list; when a boss uid appears more than once, its
    /// later entry overwrites the earlier player and team.
    /// </summary>
    public void SetDropInfo(List<game_common.net_msg.WorldBossDropAwardObj> list)
    {
        BossDropPlayerIdMap.Clear();
        BossDropTeamIdMap.Clear();
        list.Foreach(v =>
        {
            uint bossUid = v.boss_uid;
            uint playerId = v.obj_uid;
            if (!BossDropPlayerIdMap.ContainsKey(bossUid))
            {
                BossDropPlayerIdMap.Add(bossUid, playerId);
            }
            else
            {
                BossDropPlayerIdMap[bossUid] = playerId;
            }

            int teamId = v.team_id;
            if (!BossDropTeamIdMap.ContainsKey(bossUid))
            {
                BossDropTeamIdMap.Add(bossUid, teamId);
            }
            else
            {
                BossDropTeamIdMap[bossUid] = teamId;
            }
        });
    }
}
