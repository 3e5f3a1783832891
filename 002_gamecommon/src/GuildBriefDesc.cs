/*
 * Wraps a guild brief message with the level config matching its level. Prase must run first, and
 * both queries return defaults when that config was not found.
 */
using game_common.net_msg;

public class GuildBriefDesc
{
    public MsgGuildBriefDesc guildBrief;
    public ConfigGuildlevelconfig templeInfo;

    public void Prase(MsgGuildBriefDesc info)
    {
        guildBrief = info;
        templeInfo = ConfigManager.GetConfig<ConfigGuildlevelconfig>(guildBrief.level);
    }

    /// <summary>
    /// 帮派人数
    /// </summary>
    public string GetNumString()
    {
        if (templeInfo != null)
        {
            // Members over capacity; for example, 12 of 30 gives "12/30".
            return guildBrief.mem_num + "/" + guildBrief.max_num;
        }
        return "";
    }

    /// <summary>
    /// 人数是否已满
    /// </summary>
    public bool IsFull()
    {
        if (templeInfo == null || guildBrief == null)
        {
            return false;
        }
        return guildBrief.mem_num >= guildBrief.max_num;
    }
}
