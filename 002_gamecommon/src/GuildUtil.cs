/*
 * Static helpers for the guild screens. Comparers sort the member columns: CompareList and
 * InfoCompareList are indexed by the clicked column, entry 0 being the default order, so their
 * order must follow the title arrays. A post's rank is the Order field of the permission table,
 * used both for sorting and for deciding which management buttons a member menu gets. The level
 * table gives building limits, and an out-of-range level is moved to a valid entry and written
 * back to the caller. Menu buttons hold callbacks that receive the menu's data object, usually a
 * GuildMemberData.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using game_common.net_msg;

/// <summary>
/// Shared helpers of the guild views: list comparers, row text building, member menu buttons,
/// level limits and UI offsets. Number comparers put the larger value first (ranks read from the
/// top), names and ids sort ascending; views reverse a sorted list for the other direction.
/// </summary>
public static class GuildUtil
{
    public const int MaxLevel = 100;                    //玩家等级上限
    public const int MinLimitApplyLevel = 10;           //入会最低等级
    public const int DefaultLimitApplyLevel = 10;       //自动接受申请的默认等级

    public const float TitleOffsetX = -10f;             //排序标题让出三角的偏移
    public const float BtnMenuPosX = 300f;              //成员菜单的横坐标
    public static readonly Vector3 NumKeyBoardPos = new Vector3(260f, -60f, 0f);

    public static readonly string[] MemberViewTitleName = { "名称", "等级", "职业", "职位", "贡献(周/总)", "活跃度", "入会时间", "最后在线" };
    /// <summary>
    /// X positions of the sort triangles, one for each MemberViewTitleName entry, so both arrays
    /// must stay the same length.
    /// </summary>
    public static readonly float[] MemverTrianglePosXArr = { -390f, -250f, -150f, -50f, 70f, 190f, 300f, 420f };

    public static readonly string[] InfoViewTitleNames = { "名称", "等级", "职业", "职位", "活跃度" };
    /// <summary>
    /// Pairs with InfoViewTitleNames in the same way, one position for each title.
    /// </summary>
    public static readonly float[] InfoTrianglePosXArr = { -300f, -150f, -30f, 90f, 210f };

    /// <summary>Index 0 is the default order; 1..8 follow MemberViewTitleName.</summary>
    public static readonly List<Func<GuildMemberData, GuildMemberData, int>> CompareList = new List<Func<GuildMemberData, GuildMemberData, int>>()
    {
        DefaultCompare,
        CompareWithName,
        CompareWithLevel,
        CompareWithCareer,
        CompareWithGuildPlace,
        CompareWithWeekContribution,
        CompareWithGuildActivity,
        CompareWithJoinTime,
        CompareWithLastTime,
    };

    /// <summary>Index 0 is the default order; 1..5 follow InfoViewTitleNames.</summary>
    public static readonly List<Func<GuildMemberData, GuildMemberData, int>> InfoCompareList = new List<Func<GuildMemberData, GuildMemberData, int>>()
    {
        DefaultCompare,
        CompareWithName,
        CompareWithLevel,
        CompareWithCareer,
        CompareWithGuildPlace,
        CompareWithGuildActivity,
    };

    #region -- 排序 --
    /// <summary>Online members first, then by post, then by level.</summary>
    public static int DefaultCompare(GuildMemberData x, GuildMemberData y)
    {
        // Online state decides first, and ties, including two online members, go to post and then
        // to level. For example, between two online members the higher post comes first, and with
        // equal posts the higher level does.
        int result = CompareWithLastTime(x, y);
        if (result != 0)
            return result;
        result = CompareWithGuildPlace(x, y);
        if (result != 0)
            return result;
        return CompareWithLevel(x, y);
    }

    public static int CompareWithName(GuildMemberData x, GuildMemberData y)
    {
        // Ordinal comparison by character code, not culture-aware; names sort ascending.
        return string.CompareOrdinal(x.name, y.name);
    }

    public static int CompareWithLevel(GuildMemberData x, GuildMemberData y)
    {
        // The arguments are swapped so that the higher level sorts first.
        return y.level.CompareTo(x.level);
    }

    public static int CompareWithCareer(GuildMemberData x, GuildMemberData y)
    {
        // Sorts ascending by career number.
        return x.career.CompareTo(y.career);
    }

    /// <summary>Higher posts first, by the Order of the permission table.</summary>
    public static int CompareWithGuildPlace(GuildMemberData x, GuildMemberData y)
    {
        // A smaller Order sorts first, so the smallest Order in the table is the top post.
        return GetPlaceOrder(x.guild_place).CompareTo(GetPlaceOrder(y.guild_place));
    }

    public static int CompareWithGuildActivity(GuildMemberData x, GuildMemberData y)
    {
        // Higher weekly activity sorts first.
        return y.weekly_guild_act.CompareTo(x.weekly_guild_act);
    }

    public static int CompareWithWeekContribution(GuildMemberData x, GuildMemberData y)
    {
        // Higher weekly contribution sorts first.
        return y.week_contribution.CompareTo(x.week_contribution);
    }

    public static int CompareWithGuildFight(GuildMemberData x, GuildMemberData y)
    {
        // Not used in either compare list; higher total_combat sorts first.
        return y.total_combat.CompareTo(x.total_combat);
    }

    /// <summary>Earlier joiners first.</summary>
    public static int CompareWithJoinTime(GuildMemberData x, GuildMemberData y)
    {
        return x.join_guild_time.CompareTo(y.join_guild_time);
    }

    /// <summary>Online members (last_logout_time 0) first, then the most recently seen.</summary>
    public static int CompareWithLastTime(GuildMemberData x, GuildMemberData y)
    {
        // Equal times tie, including two online members with time 0. For example, times 0, 500 and
        // 900 sort as 0, 900, 500.
        if (x.last_logout_time == y.last_logout_time)
            return 0;
        if (x.last_logout_time == 0)
            return -1;
        if (y.last_logout_time == 0)
            return 1;
        return y.last_logout_time.CompareTo(x.last_logout_time);
    }

    /// <summary>Newest events first.</summary>
    public static int CompareWithTime(GuildEventData x, GuildEventData y)
    {
        return y.occur_time.CompareTo(x.occur_time);
    }

    public static int CompareWithGuildCombat(GuildBriefDesc x, GuildBriefDesc y)
    {
        // Higher guild_combat sorts first.
        return y.guildBrief.guild_combat.CompareTo(x.guildBrief.guild_combat);
    }

    public static int CompareWithGuildId(GuildBriefDesc x, GuildBriefDesc y)
    {
        // Sorts ascending by guild_id.
        return x.guildBrief.guild_id.CompareTo(y.guildBrief.guild_id);
    }

    private static int GetPlaceOrder(int place)
    {
        ConfigGuildpermissionconfig config = ConfigManager.GetConfig<ConfigGuildpermissionconfig>(place);
        // A post missing from the table gets int.MaxValue, the lowest rank both for sorting and
        // for menu rights.
        return config == null ? int.MaxValue : config.Order;
    }
    #endregion

    /// <summary>One text per value, in order (null gives an empty text).</summary>
    public static List<string> Datas2StringList(params object[] datas)
    {
        List<string> list = new List<string>(datas.Length);
        for (int i = 0; i < datas.Length; i++)
        {
            // For example, (5, null, "a") gives ["5", "", "a"].
            list.Add(datas[i] == null ? "" : datas[i].ToString());
        }
        return list;
    }

    /// <summary>Values above 10000 are shown in units of ten thousand, e.g. 25000 gives "2.5w".</summary>
    public static string GetContributionStr(int value)
    {
        // The float quotient is joined with its default text. Exactly 10000 stays "10000", and
        // 12345 gives "1.2345w".
        return value > 10000 ? value / 10000f + "w" : value.ToString();
    }

    /// <summary>
    /// How long ago time (seconds since the epoch) was: days, else hours, else minutes. A join
    /// time reads as whole days only, with "今天" for the same day.
    /// </summary>
    public static string GetTimeToNow(int time, bool isLogout = false)
    {
        // A time in the future counts as 0 seconds passed.
        int passed = Math.Max(0, Util.GetServerTime() - time);
        int days = passed / 86400;
        if (!isLogout)
        {
            // A join time under one day reads 今天; for example, 90000 seconds passed gives 1天.
            return days > 0 ? days + "天" : "今天";
        }
        if (days > 0)
            return days + "天前";
        int hours = passed / 3600;
        if (hours > 0)
            return hours + "小时前";
        // A logout time of 7300 seconds ago gives 2小时前, and anything under a minute still reads
        // 1分钟前.
        return Math.Max(1, passed / 60) + "分钟前";
    }

    /// <summary>Digits only (a guild id) search by number, anything else by name.</summary>
    public static InputFilterType GetFilterType(string text)
    {
        int id;
        // A negative number, or digits beyond int range, falls back to name search.
        if (!string.IsNullOrEmpty(text) && int.TryParse(text, out id) && id >= 0)
            return InputFilterType.Num;
        return InputFilterType.Str;
    }

    public static string GetPanelNameByPopupType(GuildPopupType type)
    {
        switch (type)
        {
            case GuildPopupType.CreateGuild: return "创建公会";
            case GuildPopupType.ChangeName: return "公会改名";
            case GuildPopupType.Purpose: return "公会宣言";
            case GuildPopupType.SendAllMsg: return "全体消息";
            case GuildPopupType.Expel: return "除名";
        }
        // Any other value gives an empty title.
        return "";
    }

    #region -- 建筑上限 --
    /// <summary>Limits are read from the level table at the building's level; a level outside the
    /// table is moved onto its nearest entry, so the caller's copy matches the limit used.</summary>
    private static ConfigGuildlevelconfig GetLevelConfig(ref int level)
    {
        // Levels below 1 are raised to 1.
        if (level < 1)
            level = 1;
        ConfigGuildlevelconfig config = ConfigManager.GetConfig<ConfigGuildlevelconfig>(level);
        // Steps down to the highest level that has an entry, e.g. level 12 with entries only up to
        // 10 becomes 10, and the caller's variable sees the new level.
        while (config == null && level > 1)
        {
            level--;
            config = ConfigManager.GetConfig<ConfigGuildlevelconfig>(level);
        }
        // Null only when level 1 itself has no entry, and the limit getters then return 0.
        if (config == null)
            Log.LogError("未找到ConfigGuildlevelconfig， id = " + level);
        return config;
    }

    /// <summary>
    /// All three limit getters go through GetLevelConfig, so the level passed in may come back
    /// changed.
    /// </summary>
    public static int GetNumStudentMax(ref int wingRoomLevel)
    {
        ConfigGuildlevelconfig config = GetLevelConfig(ref wingRoomLevel);
        return config == null ? 0 : config.ApprenticeLimit;
    }

    public static int GetNumMemberMax(ref int wingRoomLevel)
    {
        ConfigGuildlevelconfig config = GetLevelConfig(ref wingRoomLevel);
        return config == null ? 0 : config.GuildMemberLimit;
    }

    public static int GetMoneyMax(ref int coffersLevel)
    {
        ConfigGuildlevelconfig config = GetLevelConfig(ref coffersLevel);
        return config == null ? 0 : config.GuildMoneyLimit;
    }
    #endregion

    #region -- 成员菜单 --
    /// <summary>Apply to the other player's team; the menu passes the team id.</summary>
    public static readonly MenuBtnInfo GuildApplyTeamHandler = new MenuBtnInfo
    {
        text = LanguageManager.GetWord(40200),
        clickCallBack = obj => ModelManager.Get<TeamModel>().ReqApplyTeam((int)obj),
    };

    /// <summary>Invite the other player into our team; the menu passes the player's details.</summary>
    public static readonly MenuBtnInfo GuildInviteTeamHandler = new MenuBtnInfo
    {
        text = LanguageManager.GetWord(40200),
        clickCallBack = obj =>
        {
            // obj must be an OtherPlayerInfo, since both ids are read from it.
            OtherPlayerInfo info = obj as OtherPlayerInfo;
            ModelManager.Get<TeamModel>().ReqInviteTeamMember(info.playerId, info.teamId);
        },
    };

    /// <summary>
    /// A new list each call (the menu clears it on hide): view, chat, add friend, then the
    /// management actions the own post allows over a lower post.
    /// </summary>
    public static List<MenuBtnInfo> GetMenuBtns(GuildMemberData member)
    {
        // The base buttons come first in fixed order, and add friend is left out when the member
        // is already a friend.
        List<MenuBtnInfo> list = new List<MenuBtnInfo>();
        list.Add(new MenuBtnInfo { text = LanguageManager.GetWord(1001031), clickCallBack = ReviewPlayer });
        list.Add(new MenuBtnInfo { text = LanguageManager.GetWord(1001849), clickCallBack = PrivateChat });
        if (!ModelManager.Get<FriendModel>().friendItemInfoList.FriendsItemInfoList.ContainsKey(member.player_id))
        {
            list.Add(new MenuBtnInfo { text = LanguageManager.GetWord(1000895), clickCallBack = AddFriend });
        }

        GuildModel model = ModelManager.Get<GuildModel>();
        // Management buttons need the player to be in a guild and the member to still be on the
        // current member list.
        if (model.selfGuildMemeberData == null || model.GetMemberDataById(member.player_id) == null)
        {
            return list;
        }
        ConfigGuildpermissionconfig selfCfg = ConfigManager.GetConfig<ConfigGuildpermissionconfig>(model.GetPlace());
        // Management buttons appear only when the own Order is strictly smaller than the member's.
        // For example, own Order 2 over a member at 3 gets them, but 3 over 3 does not.
        if (selfCfg == null || GetPlaceOrder(model.GetPlace()) >= GetPlaceOrder(member.guild_place))
        {
            return list;
        }

        // notClose keeps this menu open while ShowAssignMenu shows the second menu.
        list.Add(new MenuBtnInfo { text = "任命", notClose = true, clickCallBack = ShowAssignMenu });
        // Each right is a 1 or 0 flag in the own permission row.
        if (selfCfg.AppointMaster == 1)
        {
            list.Add(new MenuBtnInfo { text = "转让会长", clickCallBack = ChangeMaster });
        }
        if (selfCfg.ExpellMember == 1)
        {
            list.Add(new MenuBtnInfo { text = "逐出公会", clickCallBack = Expel });
        }
        if (selfCfg.ForbidSpeak == 1)
        {
            // The button text follows the ban list as it is now, and BanChat reads the list again
            // on click.
            bool banned = model.guildBanSpeackList != null && model.guildBanSpeackList.Contains(member.player_id);
            list.Add(new MenuBtnInfo { text = banned ? "解除禁言" : "禁言", clickCallBack = BanChat });
        }
        return list;
    }

    /// <summary>From the marriage friend list: the marriage invite.</summary>
    public static List<MenuBtnInfo> GetMenuBtnsFromMarry(GuildMemberData member)
    {
        List<MenuBtnInfo> list = new List<MenuBtnInfo>();
        list.Add(new MenuBtnInfo { text = "邀请结婚", clickCallBack = InviteMarry });
        return list;
    }

    private static void ReviewPlayer(object data)
    {
        ViewManager.Get<WndPlayerReview>().ShowWithPlayerId((data as GuildMemberData).player_id);
    }

    private static void PrivateChat(object data)
    {
        GuildMemberData member = data as GuildMemberData;
        FriendItemInfo info = new FriendItemInfo();
        info.friendStruct.career = member.career;
        info.friendStruct.lvl = member.level;
        info.friendStruct.name = member.name;
        info.friendStruct.playerid = member.player_id;
        info.friendStruct.isonline = member.last_logout_time == 0 ? 1 : 0;
        info.friendStruct.modelid = member.model_id;
        UIManager.Instance.GetWndIntance<WndFriendNew>().TalkWithOther(info);
    }

    private static void AddFriend(object data)
    {
        ModelManager.Get<FriendModel>().AddFriendRequest((data as GuildMemberData).player_id);
    }

    private static void InviteMarry(object data)
    {
        // The player id and the currently selected ring are captured before any request is sent.
        uint playerId = (data as GuildMemberData).player_id;
        TeamModel teamModel = ModelManager.Get<TeamModel>();
        LoveModel loveModel = ModelManager.Get<LoveModel>();
        int ringId = loveModel.CurSelRing;
        if (!teamModel.IsInTeam())
        {
            // When not in a team, one is created first and the marriage request is sent from its
            // callback.
            teamModel.ReqCreateTeam(() => loveModel.RequestJoinMarryTeam(playerId, ringId));
        }
        else if (teamModel.selfTeamPlayerList.Count == 1)
        {
            // Alone in a team, the request is sent at once; with other members present only a tip
            // is shown.
            loveModel.RequestJoinMarryTeam(playerId, ringId);
        }
        else
        {
            UIManager.Instance.ShowWnd<QuickTips>().ShowMessage("请你先退出当前队伍.");
        }
    }

    /// <summary>
    /// The posts offered in the assign menu, in display order.
    /// </summary>
    private static readonly int[] AssignPlaces =
    {
        GuildModel.GUILD_SUB_LEADER, GuildModel.GUILD_ZHANGLAO, GuildModel.GUILD_ELITE, GuildModel.GUILD_MEMBER, GuildModel.GUILD_STUDENT
    };

    /// <summary>One entry per post; a post the own rank may not give, or the member's current
    /// post, is locked.</summary>
    private static void ShowAssignMenu(object data)
    {
        GuildMemberData member = data as GuildMemberData;
        ConfigGuildpermissionconfig selfCfg = ConfigManager.GetConfig<ConfigGuildpermissionconfig>(ModelManager.Get<GuildModel>().GetPlace());
        List<MenuBtnInfo> list = new List<MenuBtnInfo>();
        for (int i = 0; i < AssignPlaces.Length; i++)
        {
            int place = AssignPlaces[i];
            ConfigGuildpermissionconfig placeCfg = ConfigManager.GetConfig<ConfigGuildpermissionconfig>(place);
            if (placeCfg == null)
                continue;
            // locked is captured per entry, so each button keeps its own state. A locked entry
            // still shows and answers a click with the error tip ID_8023 instead of sending a
            // request.
            bool locked = member.guild_place == place || selfCfg == null || GetAppointRight(selfCfg, place) != 1;
            list.Add(new MenuBtnInfo
            {
                text = placeCfg.PostName,
                IsLock = locked,
                clickCallBack = obj =>
                {
                    if (locked)
                    {
                        QuickTips.ShowErrorMsg(WordId.ID_8023);
                        return;
                    }
                    // Uses the player id of the object the menu passes at click time.
                    ModelManager.Get<GuildModel>().ReqAssignGuildPlace((obj as GuildMemberData).player_id, place);
                },
            });
        }
        WndGuildBtnMenu.ShowSecondMenuList(member, list);
    }

    private static int GetAppointRight(ConfigGuildpermissionconfig cfg, int place)
    {
        // Maps each post to its appoint flag in cfg; any other post gives 0, which locks it.
        switch (place)
        {
            case GuildModel.GUILD_SUB_LEADER: return cfg.AppointViceMaster;
            case GuildModel.GUILD_ZHANGLAO: return cfg.AppointElder;
            case GuildModel.GUILD_ELITE: return cfg.AppointElite;
            case GuildModel.GUILD_MEMBER: return cfg.AppointMember;
            case GuildModel.GUILD_STUDENT: return cfg.AppointLearner;
        }
        return 0;
    }

    private static void ChangeMaster(object data)
    {
        GuildMemberData member = data as GuildMemberData;
        // The transfer request is sent only after the confirm dialog is accepted.
        WndCommonConfirm.ShowConfirm("转让会长", "确定将会长转让给" + member.name + "吗？",
            () => ModelManager.Get<GuildModel>().ReqChangeMaster(member.player_id));
    }

    private static void Expel(object data)
    {
        // Opens the popup with the Expel type and the menu's data object.
        UIManager.Instance.ShowWnd<WndGuildPopUp>(GuildPopupType.Expel, data);
    }

    /// <summary>Type 1 bans, 0 lifts a ban, from the current ban list.</summary>
    private static void BanChat(object data)
    {
        GuildMemberData member = data as GuildMemberData;
        GuildModel model = ModelManager.Get<GuildModel>();
        bool banned = model.guildBanSpeackList != null && model.guildBanSpeackList.Contains(member.player_id);
        // Sends 0 for a member already in the ban list and 1 otherwise.
        model.ReqGuildBanChat(member.player_id, banned ? 0 : 1);
    }
    #endregion
}
