/*
 * Holds who holds the temple, the win streak and the reward state, and picks reward config rows by
 * win streak and world level. Config tables are loaded once in the constructor. GuildManorMsg
 * fills UpdateTempleInfo and RewardState from server responses.
 */
using BRIBETEC.Linq;
using System.Collections.Generic;
using game_common.net_msg;

public class GuildManorTempleHelper
{
    public string GuildName { get; private set; }
    public int ComboWinTimes { get; private set; }
    public int RewardState;
    public readonly int MaxComboWinTimes;
    public MsgGameCommonPlayerBase PlayerShowInfo { get; private set; }

    private readonly List<ConfigGuildlandmorewinreward> _config;
    private readonly List<ConfigGuildlandstopwinreward> _stopWinConfig;

    public GuildManorTempleHelper()
    {
        _config = ConfigManager.GetConfigs<ConfigGuildlandmorewinreward>().Cast<ConfigGuildlandmorewinreward>().ToList();
        _stopWinConfig = ConfigManager.GetConfigs<ConfigGuildlandstopwinreward>().Cast<ConfigGuildlandstopwinreward>().ToList();
        // The largest wintime among the streak-reward rows.
        MaxComboWinTimes = _config.Max(v => v.wintime);
    }

    public void UpdateTempleInfo(MsgResponseManorTemple info)
    {
        GuildName = info.guild_name;
        // Names made of three or more '_'-separated parts are shown as server name and third part;
        // shorter names stay raw.
        var strlist = info.guild_name.Split('_');
        if (strlist.Length >= 3)
        {
            var guildInfo = GameConfig.GetServerInfoByID(strlist[1]);
            GuildName = string.Format("{0}_{1}", guildInfo.name, strlist[2]);
        }

        ComboWinTimes = info.win_cnt;
        PlayerShowInfo = info.player_show;
    }

    public bool IsRewardGettable()
    {
        return ModelManager.Get<GuildModel>().IsInGuildByGuildId() && RewardState == 1;
    }

    public List<int> GetEndWinReward()
    {
        var minTime = _stopWinConfig.Min(v => v.wintime);
        var maxTime = _stopWinConfig.Max(v => v.wintime);

        var combowin = ComboWinTimes;
        // The streak is clamped to the configured range. Example: with min 2 and max 10, a streak
        // of 15 becomes 10 and a streak of 0 becomes 2.
        if (combowin > maxTime)
        {
            combowin = maxTime;
        }
        else if (combowin < minTime)
        {
            combowin = minTime;
        }

        var level = ModelManager.Get<WorldLevelModel>().WorldLevel;
        // Needs a row with exactly that wintime whose level range contains the world level.
        var config = _stopWinConfig.First(v => v.wintime == combowin && level >= v.lvstart && level <= v.lvend);
        return StringUtil.FormatStr2IntList(config.reward);
    }

    public List<ConfigGuildlandmorewinreward> GetTempleSpecialRewards()
    {
        var level = ModelManager.Get<WorldLevelModel>().WorldLevel;
        // Only rows whose level range contains the world level are kept, ordered by ID.
        return _config.Where(v => level >= v.lvstart && level <= v.lvend).OrderBy(v => v.ID).ToList();
    }

}
