/*
 * Holds one reward box's config data, resolved once at construction, together with its claim
 * state, which Update sets from a server box entry.
 */
using System;
using game_common.net_msg;

public class WhoIsKingRewardVo
{
    public readonly int Id;
    public readonly int Index;
    public readonly int WinTimes;
    public readonly ConfigItemBase ItemConfig;
    public readonly ConfigItemBase ItemInterServiceConfig;

    public bool IsGettable;
    public bool IsRewardTook;

    public WhoIsKingRewardVo(int index, ConfigKingreward config)
    {
        Id = config.ID;
        Index = index;
        // Condition is converted with Convert.ToInt32 into the number of wins the box needs.
        WinTimes = Convert.ToInt32(config.Condition);
        ItemConfig = ConfigManager.GetConfig<ConfigItemBase>(config.Itemid);
        ItemInterServiceConfig = ConfigManager.GetConfig<ConfigItemBase>(config.ItemidInterService);
    }

    public void Update(KingBox info)
    {
        // State 0 sets neither flag, state 1 means gettable and not taken, and state 2 means
        // gettable and taken.
        IsGettable = info.state >= 1;
        IsRewardTook = info.state == 2;
    }

    /// <summary>
    /// Cross-server play reads the icon from the alternate item config.
    /// </summary>
    public string Icon { get { return RoleControl.InCrossServer ? ItemInterServiceConfig.Icon : ItemConfig.Icon; } }
}
