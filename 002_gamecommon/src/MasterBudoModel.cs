/*
 * Holds client-side state for the Master Budo contest: battle timing, win counts, rewards, matched
 * opponents, the watch list and four rank tables. MasterBudoModel lazily creates one battle helper
 * and one rank helper and hands them out through properties. MasterBudoMsg fills them from server
 * replies, and the control and the view objects read them back. Several view objects reach back
 * into the shared helper through ModelManager for live values, so its win counts and taken-reward
 * list drive reward and self-rank displays.
 */
using System.Collections.Generic;
using BRIBETEC.Base.Utils;
using BRIBETEC.Linq;
using game_common.net_msg;

public class MasterBudoModel : ModelBase
{

    private MasterBudoBattleInfoHelper _masterBudoBattleInfoHelper;
    /// <summary>
    /// Created on first access and then kept, so every caller gets the same instance.
    /// </summary>
    public MasterBudoBattleInfoHelper BattleInfoHelper
    {
        get { return _masterBudoBattleInfoHelper ?? (_masterBudoBattleInfoHelper = new MasterBudoBattleInfoHelper()); }
    }

    private MasterBudoRankHelper _masterBudoRankHelper;
    public MasterBudoRankHelper RankHelper
    {
        get { return _masterBudoRankHelper ?? (_masterBudoRankHelper = new MasterBudoRankHelper()); }
    }

    /// <summary>
    /// These act as rank type keys. The rank helper loops from GuildRankType to LastPersonRankType,
    /// so these values give keys 28 to 31 inclusive, four tables.
    /// </summary>
    public static int GuildRankType = 28;
    public static int LastGuildRankType = 30;
    public static int PersonRankType = 29;
    public static int LastPersonRankType = 31;

    public override void Init()
    {
        base.Init();
        RegistEvents();
    }

    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
    }

    private void RegistEvents()
    {
        EventManager.Regist(EventEnum.selfPlayerCreated, ListenSelfPalyerCreated);
    }

    private void ListenSelfPalyerCreated(object obj)
    {
    }
}

/// <summary>
/// Keeps one reusable list of rank rows and one self row for each rank type.
/// </summary>
public class MasterBudoRankHelper
{
    public Dictionary<int, List<MasterBudoRankVo>> RankList;
    public Dictionary<int, MasterBudoRankVo> SelfRankInfo;

    public MasterBudoRankHelper()
    {
        RankList = new Dictionary<int, List<MasterBudoRankVo>>();
        SelfRankInfo = new Dictionary<int, MasterBudoRankVo>();
        // Adds keys 28, 29, 30 and 31. Indexing RankList or SelfRankInfo with any other type
        // throws KeyNotFoundException.
        for (var i = MasterBudoModel.GuildRankType; i <= MasterBudoModel.LastPersonRankType; i++)
        {
            RankList.Add(i, new List<MasterBudoRankVo>());
            SelfRankInfo.Add(i, new MasterBudoRankVo(true));
        }
    }

    public void UpdateGuildRankList(int type, List<InterContestGuildWin> list)
    {
        var ranks = RankList[type];
        // The loop writes ranks[i] in place for each incoming entry, so it relies on the list
        // holding at least list.Count rows after this call. Rows are reused, not recreated.
        Extensions.EnsureCapacity(ranks, list.Count);
        for (var i = 0; i < list.Count; i++)
        {
            ranks[i].Update(list[i]);
        }

        // -1 means the guild was not found. A row matches only when both its guild name and its
        // server name equal the player's own.
        var selfRank = -1;

        var myGuildName = RoleControl.SelfPlayerData.guild_name;
        var myServerName = ModelManager.Get<LoginModel>().serverInfo.loginServerInfo.name;
        var myInfo = ranks.FirstOrDefault(v => v.GuildName == myGuildName && v.ServerName == myServerName);
        if (myInfo != null)
        {
            selfRank = myInfo.Rank;
        }

        UpdateSelfRank(type, selfRank);
    }

    public void UpdatePersonalRankList(int type, List<InterContestPlayerWin> list)
    {
        var ranks = RankList[type];
        Extensions.EnsureCapacity(ranks, list.Count);
        for (var i = 0; i < list.Count; i++)
        {
            ranks[i].Update(list[i]);
        }

        var selfRank = -1;

        var myGuildName = RoleControl.SelfPlayerData.guild_name;
        var myServerName = ModelManager.Get<LoginModel>().serverInfo.loginServerInfo.name;
        // A player matches on name, guild name and server name together. The first matching row's
        // Rank becomes the self rank.
        var myInfo = ranks.FirstOrDefault(v => v.Name == RoleControl.SelfData._name && v.GuildName == myGuildName && v.ServerName == myServerName);
        if (myInfo != null)
        {
            selfRank = myInfo.Rank;
        }
        
        UpdateSelfRank(type, selfRank);
    }

    public void UpdateSelfRank(int type, int selfRank)
    {
        SelfRankInfo[type].Update(selfRank);
    }

    public void UpdateParticipantList()
    {

    }

    public bool IsGuildRankType(int type)
    {
        return type == MasterBudoModel.GuildRankType || type == MasterBudoModel.LastGuildRankType;
    }
}

/// <summary>
/// One rank row. The self row, built with isSelf true, takes its data from the local role instead
/// of from a server message.
/// </summary>
public class MasterBudoRankVo
{
    public uint PlayerId;
    public int Rank;
    public int Power;
    public int Career;
    public string CareerName;
    public string Name;
    public string GuildName;
    public string ServerName;
    public string GuildLeaderName;
    public readonly bool IsSelf;

    private int _winTimes;
    public int PersonalWinTimes
    {
        // The self row reads win counts live from the battle helper. Other rows return the stored
        // win_cnt, which is the same value for both properties.
        get { return IsSelf ? ModelManager.Get<MasterBudoModel>().BattleInfoHelper.PersonalWinTimes : _winTimes; }
    }

    public int GuildWindTImes
    {
        get { return IsSelf ? ModelManager.Get<MasterBudoModel>().BattleInfoHelper.GuildWinTimes : _winTimes; }
    }

    public MasterBudoRankVo()
    {
        IsSelf = false;
    }

    public MasterBudoRankVo(bool isSelf)
    {
        IsSelf = isSelf;
    }

    public void Update(InterContestGuildWin info)
    {
        Rank = info.rank;
        // The packed guild name is split so that index 1 holds a server id, which is turned into a
        // server name, and index 2 holds the guild name.
        var parsed = InterGuildManorModel.GetParsedGuildName(info.guild_name);
        GuildName = parsed[2];
        ServerName = GameConfig.GetServerInfoByID(parsed[1]).name;
        GuildLeaderName = info.master_name;
        _winTimes = info.win_cnt;
    }

    public void Update(InterContestPlayerWin info)
    {
        PlayerId = info.head_show.player_id;
        Rank = info.rank;
        Name = info.head_show.player_name;
        // A career of 0 becomes 3000 before the lookup. First throws if no career config has a
        // matching CareerId.
        Career = info.head_show.career == 0 ? 3000 : info.head_show.career;
        CareerName = ConfigManager.GetConfigs<ConfigCareerconfig>().Cast<ConfigCareerconfig>().First(v => v.CareerId == Career).Title;
        var parsed = InterGuildManorModel.GetParsedGuildName(info.head_show.guild_name);
        GuildName = parsed[2];
        ServerName = GameConfig.GetServerInfoByID(parsed[1]).name;
        _winTimes = info.win_cnt;
    }

    public void Update(int rank)
    {
        if (IsSelf == false)
        {
            return;
        }

        PlayerId = RoleControl.SelfPlayerID;
        // Ranks of 0 or below are stored as -1, so the -1 passed for a player not on the list
        // stays -1.
        Rank = rank > 0 ? rank : -1;
        Career = RoleControl.SelfPlayerData.career;
        CareerName = ConfigManager.GetConfigs<ConfigCareerconfig>().Cast<ConfigCareerconfig>().First(v => v.CareerId == Career).Title;
        Name = RoleControl.SelfPlayerData.player_name;
        GuildName = RoleControl.SelfPlayerData.guild_name;
        ServerName = ModelManager.Get<LoginModel>().serverInfo.loginServerInfo.name;
        // In cross-server play the leader name is left empty instead of being read from local
        // guild data.
        GuildLeaderName = RoleControl.InCrossServer ? "" : ModelManager.Get<GuildModel>().selfGuildData.master_name;
    }
}

/// <summary>
/// Timing, counters and reward state for the contest, filled by MasterBudoMsg from server replies.
/// </summary>
public class MasterBudoBattleInfoHelper
{
    public int BattleStartTime;
    public int BattleEndTime;
    public int LeftChangeTimes { get; private set; }
    public int MatchTime;
    public bool IsNoPlayerForMatch;
    public bool IsOver;

    public int PersonalWinTimes { get; private set; }
    public int GuildWinTimes { get; private set; }

    public List<MasterBudoBattleWatchVo> BattleWatchList;
    public List<MasterBudoRewardVo> RewardList;
    public List<int> RewardTook;

    public MasterBudoMatchInfoVo MatchBlackVo;
    public MasterBudoMatchInfoVo MatchWhiteVo;

    private int _nextMatchTime;
    /// <summary>
    /// First row of the chosen activity's open time. FirstMatchTime and EndTime read it as start
    /// hour, start minute, end hour, end minute.
    /// </summary>
    private readonly List<int> _openTime;
    private readonly int _matchSpaceTime;
    public int MatchTimeMax { get; private set; }

    public int FirstMatchTime
    {
        // The first match time is the activity start time plus a config offset.
        get { return Util.GetUtcTimeByHourAndMin(_openTime[0], _openTime[1]) + (int) ConfigManager.GetConfig<ConfigConstconfig>(180021).ConstValue; }
    }

    public int EndTime
    {
        get { return Util.GetUtcTimeByHourAndMin(_openTime[2], _openTime[3]); }
    }

    public MasterBudoBattleInfoHelper()
    {
        BattleWatchList = new List<MasterBudoBattleWatchVo>();
        RewardTook = new List<int>();

        LeftChangeTimes = 0;

        // Each of the first two rows of this config list is read as a reward id followed by an
        // item id. Fewer than two rows makes the loop throw.
        var rewardIds = StringUtil.FormatStr2Int2D(ConfigManager.GetConfig<ConfigConstconfig>(180005).ConstList);
        RewardList = new List<MasterBudoRewardVo>(2);
        for (var i = 0; i < 2; i++)
        {
            RewardList.Add(new MasterBudoRewardVo(rewardIds[i]));
        }

        MatchBlackVo = new MasterBudoMatchInfoVo();
        MatchWhiteVo = new MasterBudoMatchInfoVo();

        // A server open for more days than activity 67 requires uses that activity's schedule;
        // otherwise activity 58's schedule is used.
        if (GlobalDefine.SeverOpen_day > ConfigManager.GetConfig<ConfigDailyactivites>(67).OpenWhenSeverDay)
        {
            _openTime = StringUtil.FormatStr2Int2D(ConfigManager.GetConfig<ConfigDailyactivites>(67).OpenTime)[0];
        }
        else
        {
            _openTime = StringUtil.FormatStr2Int2D(ConfigManager.GetConfig<ConfigDailyactivites>(58).OpenTime)[0];
        }

        _matchSpaceTime = (int)ConfigManager.GetConfig<ConfigConstconfig>(180003).ConstValue;

        MatchTimeMax = GetMaxMatchTime();
    }

    public bool AnyRewardGettable()
    {
        return RewardList.Any(v => v.Gettable);
    }

    public int GetNextMatchTime()
    {
        return _nextMatchTime;
    }

    /// <summary>
    /// Steps forward from the first match by the spacing while one more step still lands before the
    /// end. For example, first 1000, spacing 300 and end 2000 give 1300, 1600 and 1900, and 1900 is
    /// returned. A spacing of 0 returns the first time, which keeps the loop from running forever.
    /// </summary>
    public int GetLastMatchTimeToday()
    {
        var first = FirstMatchTime;
        var end = EndTime;

        if (_matchSpaceTime == 0)
        {
            return first;
        }

        while (first + _matchSpaceTime < end)
        {
            first += _matchSpaceTime;
        }

        return first;
    }

    int GetMaxMatchTime()
    {
        if (_matchSpaceTime == 0)
        {
            return 0;
        }

        // Counts the whole spacings that fit strictly before the end. With the same numbers, (2000
        // - 1000 - 1) / 300 = 3, matching the three steps above.
        return (EndTime - FirstMatchTime - 1)/_matchSpaceTime;
    }

    public bool IsRewardTook(int id)
    {
        return RewardTook.Contains(id);
    }

    public bool RewardGettable(int id)
    {
        // A reward id doubles as the number of wins needed. Reward 3 is gettable once
        // PersonalWinTimes reaches 3 and 3 is not yet in RewardTook.
        return id <= PersonalWinTimes && !IsRewardTook(id);
    }

    public void UpdateBattleWatchList(List<ContestFight> list)
    {
        Extensions.EnsureCapacity(BattleWatchList, list.Count);
        for (var i = 0; i < list.Count; i++)
        {
            var info = list[i];
            BattleWatchList[i].Update(info);
        }
    }

    public void UpdateBattleInfo(MsgResponseContestState info)
    {
        LeftChangeTimes = info.left_change;
        // Replaces the taken list with the server's list, so any local TakeReward additions last
        // only until the next state reply.
        RewardTook = info.take_reward;
        PersonalWinTimes = info.win_cnt;
        GuildWinTimes = info.guild_win_cnt;
        MatchTime = info.match_cnt;
        // The server sends the next match as an offset. Adding the current server time stores it
        // as an absolute time.
        _nextMatchTime = info.next_match_time + Util.GetServerTime();
    }

    public void UpdateMatchInfo(MsgContestFightShow black, MsgContestFightShow white)
    {
        MatchBlackVo.Update(black);
        MatchWhiteVo.Update(white);
    }

    public void TakeReward(int index)
    {
        // An index that is already recorded is ignored, so a repeated reward reply adds no
        // duplicate.
        if (!RewardTook.Contains(index))
        {
            RewardTook.Add(index);
        }
    }
}

/// <summary>
/// One watchable fight. fight_a fills the Black fields and fight_b fills the White fields.
/// </summary>
public class MasterBudoBattleWatchVo
{
    public int SceneId;
    public int PlayerIdBalck;
    public int PlayerIdWhite;
    public int LevelBlack;
    public int LevelWhite;
    public int ModelIdBlack;
    public int ModelIdWhite;
    public string NameBlack;
    public string NameWhite;
    public string GuildNameBlack;
    public string GuildNameWhite;
    public string ServerNameBlack;
    public string ServerNameWhite;
    public string CareerIconBlack;
    public string CareerIconWhite;

    public void Update(ContestFight info)
    {
        SceneId = info.scene_id;
        PlayerIdBalck = info.fight_a.player_id;
        PlayerIdWhite = info.fight_b.player_id;
        LevelBlack = info.fight_a.level;
        LevelWhite = info.fight_b.level;
        ModelIdBlack = info.fight_a.model_id;
        ModelIdWhite = info.fight_b.model_id;
        NameBlack = info.fight_a.player_name;
        NameWhite = info.fight_b.player_name;
        GuildNameBlack = info.fight_a.guild_name;
        GuildNameWhite = info.fight_b.guild_name;
        CareerIconBlack = CareerUtil.GetCareerIconName(info.fight_a.career);
        CareerIconWhite = CareerUtil.GetCareerIconName(info.fight_b.career);
    }
}

public class MasterBudoRewardVo
{
    public readonly int RewardId;
    public readonly int ItemId;
    public readonly string Icon;
    public readonly string Name;

    /// <summary>
    /// Both flags query the shared battle helper each time they are read, so they follow later
    /// state replies without this object being refreshed.
    /// </summary>
    public bool IsRewardTook
    {
        get { return ModelManager.Get<MasterBudoModel>().BattleInfoHelper.IsRewardTook(RewardId); }
    }

    public bool Gettable
    {
        get { return ModelManager.Get<MasterBudoModel>().BattleInfoHelper.RewardGettable(RewardId); }
    }

    /// <summary>
    /// info is one config row: a reward id followed by an item id. That item's config supplies the
    /// icon and the name.
    /// </summary>
    public MasterBudoRewardVo(List<int> info)
    {
        RewardId = info[0];
        ItemId = info[1];
        var itemInfo = ConfigManager.GetConfig<ConfigItemBase>(ItemId);
        Icon = itemInfo.Icon;
        Name = itemInfo.ItemName;
    }
}

public class MasterBudoMatchInfoVo
{
    public int Career;
    public int ModelId;
    public string Name;
    public string GuildName;
    public string BattleInfo;
    public string CareerIcon;
    public float BloodPercent;
    public UsingFashionData FashionData;
    public MsgHeadShowBase HeadShowBase;

    public void Update(MsgContestFightShow info)
    {
        Career = info.base_show.career;
        ModelId = info.base_show.model_id;
        Name = info.base_show.player_name;
        GuildName = info.base_show.guild_name;
        FashionData = info.base_show.using_fashion_data;
        HeadShowBase = info.base_show;
        BattleInfo = string.Format(LanguageManager.GetWord(1001476), info.win_cnt, info.lose_cnt);
        CareerIcon = CareerUtil.GetCareerIconName(Career);
        // The cast to float makes this a float division, so a zero max_hp gives infinity or NaN
        // instead of an exception.
        BloodPercent = (float) info.cur_hp/info.max_hp;
    }
}
