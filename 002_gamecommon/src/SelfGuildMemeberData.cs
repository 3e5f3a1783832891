/*
 * Holds the player's own guild member record, the permission config for its guild_place and the
 * level config for the given guild level, logging an error for each config not found.
 */
using game_common.net_msg;

/// <summary>
/// 已经加入的相关字段
/// </summary>
public class SelfGuildMemeberData
{
    public GuildMemberData guildMemberData;
    public ConfigGuildpermissionconfig permissionCfg;
    public ConfigGuildlevelconfig guildLevelInfo;

    public void Prase(GuildMemberData data , int level)
    {
        guildMemberData = data;
        if (guildMemberData == null)
        {
            // On null data the two config fields keep whatever an earlier call set.
            return;
        }
        permissionCfg = ConfigManager.GetConfig<ConfigGuildpermissionconfig>(data.guild_place);
        guildLevelInfo = ConfigManager.GetConfig<ConfigGuildlevelconfig>(level);
        if (permissionCfg == null)
        {
            Log.LogError("未找到ConfigGuildpermissionconfig， id = " + data.guild_place);
        }
        if (guildLevelInfo == null)
        {
            Log.LogError("未找到ConfigGuildlevelconfig， id = " + level);
        }
    }
}
