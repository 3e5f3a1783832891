/*
 * Tracks the guild's three buildings and derives their costs, upgrade times and level limits from
 * building config. It also sends and handles the gift and building upgrade/degrade messages.
 * GuildBuildingInfo keeps one GuildBuildItemInfo per building id in _map. UpdateGuildBuildings
 * creates each entry on first sight and then updates it in place; a null argument clears the map
 * and all gift state. The constructor caches the GuildModel in the static _mod and registers four
 * response listeners, so an instance must exist before the static ReqGetGiftInfo runs, because
 * that method reads _mod. Response handlers write into the shared model's selfGuildData and raise
 * OnSelfGuildDataUpdate, while upgrade and degrade responses hand the synced guild data to the
 * model's parser. ReqGiveGift keeps its member list in a static field so that the matching
 * response can credit those members.
 */
using System.Collections.Generic;
using ProtoBuf.Net;
using game_common.net_msg;

/// <summary>
/// State of a single building: its config id, a level clamped to the config range and an upgrade
/// end time. Every derived value reads lists from the cached config.
/// </summary>
public class GuildBuildItemInfo
{
    /// <summary>
    /// These ids serve both as keys in GuildBuildingInfo._map and as config ids, because
    /// UpdateBuilding assigns Cfgid = buildingid.
    /// </summary>
    public const int Main = 1;
    public const int House = 2;
    public const int Bank = 3;
    private int _cfgid;
    private ConfigGuildbuildingconfig _cfg;
    private int _level;
    private int _upgradeEndTime;

    /// <summary>
    /// Level goes through the clamping setter, so Cfgid must already be set; the end time is stored
    /// as given.
    /// </summary>
    public void SetInfo(int level, int upgradeEndTime)
    {
        Level = level;
        _upgradeEndTime = upgradeEndTime;
    }

    public int Cfgid
    {
        get { return _cfgid; }
        // Setting the id also loads the config, and the Level setter and the cost members depend
        // on that config.
        set
        {
            _cfgid = value;
            _cfg = ConfigManager.GetConfig<ConfigGuildbuildingconfig>(_cfgid);
        }
    }

    public ConfigGuildbuildingconfig Cfg
    {
        get { return _cfg; }
    }

    public bool IsMainBuilding
    {
        get { return GuildBuildItemInfo.Main == _cfgid; }
    }

    public bool IsBuilding(int building)
    {
        return building == _cfgid;
    }

    public string Name
    {
        get { return _cfg.Name; }
    }

    public int Level
    {
        get { return _level; }
        // Clamps to the config range. For example, with DefLevel 1 and LevelMax 10, a value of 0
        // becomes 1, 12 becomes 10 and 5 stays 5.
        private set
        {
            if (value < _cfg.DefLevel)
            {
                _level = _cfg.DefLevel;
                return;
            }

            if (value > _cfg.LevelMax)
            {
                _level = _cfg.LevelMax;
                return;
            }

            _level = value;
        }
    }

    public int DefLevel
    {
        get { return _cfg.DefLevel; }
    }

    public int LevelMax
    {
        get { return _cfg.LevelMax; }
    }

    /// <summary>
    /// True for as long as Util.HasPassed reports that the stored end time has not yet been
    /// reached.
    /// </summary>
    public bool IsUpgrading
    {
        get { return false == Util.HasPassed(_upgradeEndTime); }
    }

    public int LeftTimeLevelup
    {
        get { return (int) Util.GetLeftTime(_upgradeEndTime); }
    }

    /// <summary>
    /// Daily cost is linear: DailyCost[0] at DefLevel plus DailyCost[1] for each level above it.
    /// With DefLevel 1, DailyCost [100, 20] and lev 4, the cost is 100 + 20*3 = 160. Only the upper
    /// bound is capped, so a lev below DefLevel gives a negative delta.
    /// </summary>
    public int GetDailyCost(int lev)
    {
        if (lev > Cfg.LevelMax)
        {
            lev = Cfg.LevelMax;
        }

        int delta = lev - _cfg.DefLevel;
        int targetCost = Cfg.DailyCost[0] + Cfg.DailyCost[1]*delta;
        return targetCost;
    }

    public int DailyCost
    {
        get { return GetDailyCost(Level); }
    }

    /// <summary>
    /// The cost list is indexed by levels above DefLevel. With Level 3 and DefLevel 1 it reads
    /// costs[2]. When the list has no entry for that delta, int.MaxValue is returned as an
    /// unreachable cost.
    /// </summary>
    public int UpgradeCost
    {
        get
        {
            int delta = Level - _cfg.DefLevel;
            List<int> costs = _cfg.UpgradeCost;
            if (delta < costs.Count)
            {
                return costs[delta];
            }

            return int.MaxValue;
        }
    }

    /// <summary>
    /// Adds the guild-wide daily cost from GuildModel, this building's per-level daily increase and
    /// the cost of the upgrade itself.
    /// </summary>
    public int UpgradeNeedMoney
    {
        get
        {
            int totalcost = ModelManager.Get<GuildModel>().DailyCost;
            return totalcost + Cfg.DailyCost[1] + UpgradeCost;
        }
    }

    /// <summary>
    /// A null or empty list gives 0 and a single entry is a fixed time. Otherwise the time is
    /// linear: with [60, 30], Level 3 and DefLevel 1 the result is 60 + 2*30 = 120.
    /// </summary>
    public int UpgradeNeedTime
    {
        get
        {
            List<int> needTimes = _cfg.UpgradeTime;
            if (null == needTimes || 0 == needTimes.Count)
            {
                return 0;
            }

            if (1 == needTimes.Count)
            {
                return needTimes[0];
            }

            int delta = Level - _cfg.DefLevel;
            int time = needTimes[0] + delta*needTimes[1];
            return time;
        }
    }

    /// <summary>
    /// The main building multiplies and the other buildings divide with integer division. With
    /// limits [2, 3] and Level 4, the main building gives 2 + 4*3 = 14 and any other building gives
    /// 2 + 4/3 = 3.
    /// </summary>
    public int UpgradeTargetLevelLimit
    {
        get
        {
            List<int> limits = Cfg.UpgradeCondition;
            if (IsMainBuilding)
            {
                return limits[0] + Level*limits[1];
            }

            return limits[0] + Level/limits[1];
        }
    }
}

public class GuildBuildingInfo
{
    /// <summary>
    /// Reassigned by every constructor call; the static request methods and all the response
    /// handlers read it.
    /// </summary>
    private static GuildModel _mod;

    //公会活动类型转文字
    public static string GetGuildActivityName(GuildActivity type)
    {
        // Types that are not listed return an empty string. The boss entry takes its name from
        // daily-activity config 17, while the other entries use language words.
        string activityName = "";
        switch (type)
        {
            case GuildActivity.GuildBossId:
                ConfigDailyactivites config = ConfigManager.GetConfig<ConfigDailyactivites>(17);
                activityName = config.Name;
                break;
            case GuildActivity.GuildCompetition:
                activityName = LanguageManager.GetWord(1000977);
                break;
            case GuildActivity.GuildInvaderId:
                activityName = LanguageManager.GetWord(1000978);
                break;
            case GuildActivity.GuildSiegeWar:
                activityName = LanguageManager.GetWord(1000979);
                break;
            case GuildActivity.GuildElite:
                activityName = LanguageManager.GetWord(1000980);
                break;
        }
        return activityName;
    }
    /// <summary>
    /// Keyed by building id (Main, House, Bank); filled by UpdateBuilding.
    /// </summary>
    private Dictionary<int, GuildBuildItemInfo> _map =
        new Dictionary<int, GuildBuildItemInfo>();

    private readonly Dictionary<int, int> _activty2GiftNumDict = new Dictionary<int, int>(); // <活动类型,剩余礼包数量>
    /// <summary>
    /// Sum of gift_num over the latest gift records; it is rebuilt by UpdateGiftRecord and reset to
    /// 0 by a null guild update.
    /// </summary>
    private int _numGiftTotal;
    public GuildBuildingInfo()
    {
        _mod = ModelManager.Get<GuildModel>();
        MsgRouter.instance.AddMsgListener<MsgResponseGetGuildGiftInfo>(OnMsgRespGetGiftInfo);
        MsgRouter.instance.AddMsgListener<MsgResponseGiveGuildGift>(OnMsgRespGiveGuildGift);
        MsgRouter.instance.AddMsgListener<MsgResponseUpgradeGuildRoom>(OnMsgRespUpgradeBuidling);
        MsgRouter.instance.AddMsgListener<MsgResponseDegradeGuildRoom>(OnMsgRespDegradeBuilding);
    }

    // 每次领取后所有成员可领取的总数量
    public int NumGiftTotal
    {
        get { return _numGiftTotal; }
    }

    public Dictionary<int, int> ActivityGiftCount
    {
        get { return _activty2GiftNumDict; }
    }

    /// <summary>
    /// Sums each building's DailyCost at its current level; the result is 0 before the first guild
    /// update.
    /// </summary>
    public int DailyCostTotal
    {
        get
        {
            int totalCost = 0;
            foreach (var kv in _map)
            {
                totalCost += kv.Value.DailyCost;
            }
            return totalCost;
        }
    }

    /// <summary>
    /// Read from the shared model rather than from this class; returns 0 while there is no
    /// selfGuildData.
    /// </summary>
    public int NumGiftLeft
    {
        get
        {
            if (_mod.selfGuildData != null)
            {
                return _mod.selfGuildData.gift_num;
            }
            return 0;
        }
    }

    /// <summary>
    /// Returns 0 when the main building has not been populated yet.
    /// </summary>
    public int MainBuildingLevel
    {
        get
        {
            GuildBuildItemInfo info = null;
            if (false == _map.TryGetValue(GuildBuildItemInfo.Main, out info))
            {
                return 0;
            }
            return info.Level;
        }
    }

    public int NonMainBuildingLevelTotal
    {
        get
        {
            int sum = 0;
            foreach (var kv in _map)
            {
                GuildBuildItemInfo item = kv.Value;
                if (false == item.IsMainBuilding)
                {
                    sum += item.Level;
                }
            }
            return sum;
        }
    }


    /// <summary>
    /// A null argument wipes buildings, gift counts and the pending gift member list. Otherwise the
    /// three buildings are upserted, with guild_level used as the main building's level.
    /// </summary>
    public void UpdateGuildBuildings(GuildData guilddata)
    {
        if (null == guilddata)
        {
            _map.Clear();
            _activty2GiftNumDict.Clear();
            _numGiftTotal = 0;
            s_memberids = null;
            return;
        }
        UpdateBuilding(GuildBuildItemInfo.Main, guilddata.guild_level, guilddata.main_room_levelup_time);
        UpdateBuilding(GuildBuildItemInfo.House, guilddata.wing_room_level, guilddata.wing_room_levelup_time);
        UpdateBuilding(GuildBuildItemInfo.Bank, guilddata.coffers_level, guilddata.coffers_levelup_time);
    }

    /// <summary>
    /// A new item gets its Cfgid before SetInfo runs, because the level clamp reads the config.
    /// </summary>
    private void UpdateBuilding(int buildingid, int curLevel, int levelupEndTime)
    {
        GuildBuildItemInfo item = null;
        if (false == _map.TryGetValue(buildingid, out item))
        {
            item = new GuildBuildItemInfo();
            item.Cfgid = buildingid;
            _map[buildingid] = item;
        }
        item.SetInfo(curLevel, levelupEndTime);
    }

    /// <summary>
    /// Returns null for an id that is not in the map.
    /// </summary>
    public GuildBuildItemInfo GetBuildItemInfo(int buildid)
    {
        GuildBuildItemInfo info = null;
        _map.TryGetValue(buildid, out info);
        return info;
    }

    public GuildBuildItemInfo MainBuilding
    {
        get { return GetBuildItemInfo(GuildBuildItemInfo.Main); }
    }

    //获得公会礼包
    public static void ReqGetGiftInfo()
    {
        // Does nothing when the player is not in a guild; this reads the static _mod, which only
        // the constructor sets.
        if (false == _mod.IsInGuildByData())
        {
            return;
        }
        MsgRequestGetGuildGiftInfo msg = new MsgRequestGetGuildGiftInfo();
        NetManager.SendMsg(msg);
    }

    /// <summary>
    /// A result of 1 means success. The raw list is stored on the model, then the per-activity
    /// dictionary and the total are rebuilt from it.
    /// </summary>
    private void OnMsgRespGetGiftInfo(Msg m, BaseConnector connector)
    {
        MsgResponseGetGuildGiftInfo resp = m as MsgResponseGetGuildGiftInfo;
        if (1 != resp.result)
        {
            return;
        }

        _mod.selfGuildData.gifts_record = resp.sync_gifts;
        UpdateGiftRecord(resp.sync_gifts);

        EventManager.Send(EventEnum.OnSelfGuildDataUpdate);
    }

    /// <summary>
    /// The method clears first, so activities missing from the new records disappear. For records
    /// (A,2) and (B,3) the total is 5. If an activity type repeats, the last count stays in the
    /// dictionary but every count is added to the total.
    /// </summary>
    private void UpdateGiftRecord(List<GuildGiftInfo> gifts)
    {
        _activty2GiftNumDict.Clear();
        _numGiftTotal = 0;
        if (null == gifts || 0 == gifts.Count)
        {
            return;
        }
        for (int i = 0, n = gifts.Count; i < n; ++i)
        {
            GuildGiftInfo recoder = gifts[i];
            _activty2GiftNumDict[recoder.guild_activity_type] = recoder.gift_num;
            _numGiftTotal += recoder.gift_num;
        }
    }

    //赠送公会礼包
    private static List<uint> s_memberids;
    /// <summary>
    /// The list is kept in a static field until the response arrives; a second call made before
    /// then overwrites it, so only the latest list is credited.
    /// </summary>
    public static void ReqGiveGift(List<uint> memberids)
    {
        MsgRequestGiveGuildGift msg = new MsgRequestGiveGuildGift();
        msg.get_gift_members = s_memberids = memberids;
        NetManager.SendMsg(msg);
    }

    /// <summary>
    /// On failure the pending list is dropped. On success the remaining gift count comes from the
    /// server, and each remembered member found in the model gets get_gift_num raised by one;
    /// members that cannot be found are skipped.
    /// </summary>
    private void OnMsgRespGiveGuildGift(Msg m, BaseConnector connector)
    {
        MsgResponseGiveGuildGift resp = m as MsgResponseGiveGuildGift;
        if (1 != resp.result)
        {
            s_memberids = null;
            return;
        }

        QuickTips.ShowMsg(SuccessCodeManager.GetSuccessCode(20001));
        //设置剩余礼包数量

        _mod.selfGuildData.gift_num = resp.current_gift_num;
        if (null != s_memberids)
        {
            GuildModel mod = ModelManager.Get<GuildModel>();
            for (int i = 0; i < s_memberids.Count; ++i)
            {
                GuildMemberData member = mod.GetMemberDataById(s_memberids[i]);
                if (null != member)
                {
                    member.get_gift_num += 1;
                }
            }
            s_memberids = null;
        }
        EventManager.Send(EventEnum.OnSelfGuildDataUpdate);
    }

    //升级建筑物
    public static void ReqUpgradeBuidling(int buildingid)
    {
        MsgRequestUpgradeGuildRoom msg = new MsgRequestUpgradeGuildRoom();
        msg.room_type = buildingid;
        NetManager.SendMsg(msg);
    }

    /// <summary>
    /// Shows a tip with the building name from its config, then re-parses the synced guild data;
    /// building levels are not changed here directly.
    /// </summary>
    private void OnMsgRespUpgradeBuidling(Msg m, BaseConnector connector)
    {
        MsgResponseUpgradeGuildRoom resp = m as MsgResponseUpgradeGuildRoom;
        if (1 != resp.result)
        {
            return;
        }

        ConfigGuildbuildingconfig building = ConfigManager.GetConfig<ConfigGuildbuildingconfig>(resp.room_type);
        QuickTips.ShowMsg(LanguageManager.GetWord(6025, building.Name));
        _mod.PraseGuildData(resp.sync_guild_data, false);
    }

    //降级建筑物
    public static void ReqDegradeBuilding(int buildingid)
    {
        MsgRequestDegradeGuildRoom msg = new MsgRequestDegradeGuildRoom();
        msg.room_type = buildingid;
        NetManager.SendMsg(msg);
    }

    /// <summary>
    /// Handled like an upgrade but without a tip: the synced guild data is passed to the model's
    /// parser.
    /// </summary>
    private void OnMsgRespDegradeBuilding(Msg m, BaseConnector connector)
    {
        MsgResponseDegradeGuildRoom resp = m as MsgResponseDegradeGuildRoom;
        if (1 != resp.result)
        {
            return;
        }
        _mod.PraseGuildData(resp.sync_guild_data, false);
    }
}
