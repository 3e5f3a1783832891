/*
 * Holds the guild manor helpers, each created on first access and kept for the model's lifetime.
 * It also holds the static rules for cross-server matching. These sort the known servers by open
 * time, cut them into groups of a configured size and find the player's group. The match then
 * requires every server in that group to be old enough. GetGuildManorCrossServerLeftDays and
 * IsGuildManorShouldCrossServer use the same day formula and the same limit from constant 202020.
 */
using System.Collections.Generic;
using game_common.net_msg;
using BRIBETEC.Base.Utils;
using BRIBETEC.Linq;

/// <summary> 公会领地 Model </summary>
public class GuildManorModel : ModelBase
{
    public static GuildManorFightType GuildManorFightType;

    GuildManorCityStatusHelper _guildManorCityStatusHelper;
    public GuildManorCityStatusHelper CityStatusHelper
    {
        // The helper is created on first read and the same instance is returned afterwards.
        get { return _guildManorCityStatusHelper ?? (_guildManorCityStatusHelper = new GuildManorCityStatusHelper()); }
    }

    GuildManorBattleHelper _guildManorBattleHelper;
    /// <summary> 进攻 防守 状态的数据 </summary>
    public GuildManorBattleHelper BattleHelper
    {
        get { return _guildManorBattleHelper ?? (_guildManorBattleHelper = new GuildManorBattleHelper()); }
    }

    GuildManorActivityStatusHelper _guildManorActivityStatusHelper;
    public GuildManorActivityStatusHelper ActivityStatusHelper
    {
        get { return _guildManorActivityStatusHelper ?? (_guildManorActivityStatusHelper = new GuildManorActivityStatusHelper()); }
    }

    GuildManorTempleHelper _guildManorTempleHelper;
    public GuildManorTempleHelper TempleHelper
    {
        get { return _guildManorTempleHelper ?? (_guildManorTempleHelper = new GuildManorTempleHelper()); }
    }

    GuildManorMobaHelper _guildManorMobaHelper;
    public GuildManorMobaHelper MobaHelper
    {
        get { return _guildManorMobaHelper ?? (_guildManorMobaHelper = new GuildManorMobaHelper()); }
    }

    public override void Init()
    {
        base.Init();
        RegistEvents();
    }

    public static List<CrossWorldLevel> GetGuildManorServerGroupList()
    {
        List<CrossWorldLevel> result = new List<CrossWorldLevel>();

        // Groups are cut from this ascending open-time order, so servers that opened close
        // together land in the same group.
        var all = ModelManager.Get<NationWarModel>().CityHelper.ServerWorldLevelList.OrderBy(v => v.open_server_time).ToList();
        if (all.Count == 0)
        {
            return result;
        }

        uint myForeId = ModelManager.Get<LoginModel>().loginedServerForeId;
        // The player's server is found by fore_id, and its position in the sorted list decides the
        // group.
        int myPosition = all.IndexOf(all.First(v => v.fore_id == myForeId));
        int groupMaxCount = (int)ConfigManager.GetConfig<ConfigConstconfig>(180035).ConstValue;
        // Integer division: with groups of 4, position 6 gives group 1, which covers positions 4
        // to 7.
        int myGroup = myPosition / groupMaxCount;

        var max = all.Count - 1;
        var maxWaitingIndex = max;
        var min = myGroup * groupMaxCount;

        // The upper bound is clipped to the last index. With 10 servers and groups of 4, group 2
        // holds only positions 8 and 9.
        for (int i = min, iMax = System.Math.Min(maxWaitingIndex, myGroup * groupMaxCount + groupMaxCount - 1); i <= iMax; i++)
        {
            result.Add(all[i]);
        }

        return result;
    }

    /// <summary> 获取跨服匹配需要的剩余时间 </summary>
    public static int GetGuildManorCrossServerLeftDays()
    {
        if (IsGuildManorShouldCrossServer())
        {
            return 0;
        }
        int limit = (int)ConfigManager.GetConfig<ConfigConstconfig>(202020).ConstValue;
        var group = GetGuildManorServerGroupList();
        if (group.Count == 0)
        {
            // When there is no server data, 99 is returned rather than a real day count.
            return 99;
        }
        // The newest server in the group decides how many days remain.
        int max = group.Max(v => v.open_server_time);

        // Days count from 0:00 of the open date, less one day, rounded up. A server opened at
        // 10:00 and checked at 12:00 the next day gives (129600 − 86400) / 86400 = 0.5, rounded up
        // to 1. With a limit of 7 that leaves 6 days.
        return limit - (int)System.Math.Ceiling((Util.GetServerTime() - Util.GetUtcTimeByDateAndHourAndMin(Util.ConvertDatetime(max), 0, 0, 0)-86400) / (float)86400);
    }

    /// <summary> 公会领地 是否需要跨服匹配 </summary>
    public static bool IsGuildManorShouldCrossServer()
    {
        int limit = (int)ConfigManager.GetConfig<ConfigConstconfig>(202020).ConstValue;
        var group = GetGuildManorServerGroupList();
        if (group.Count == 0)
        {
            return false;
        }
        // Every server in the group must have reached the limit; an empty group has already
        // returned false.
        return group.All(v =>
        {
            int day = (int)System.Math.Ceiling((Util.GetServerTime() - Util.GetUtcTimeByDateAndHourAndMin(Util.ConvertDatetime(v.open_server_time), 0, 0, 0)-86400) / (float)86400);
            return day >= limit;
        });
    }

    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
    }

    void RegistEvents()
    {
        EventManager.Regist(EventEnum.selfPlayerCreated, ListenSelfPalyerCreated);
    }

    void ListenSelfPalyerCreated(object obj)
    {

    }
}
