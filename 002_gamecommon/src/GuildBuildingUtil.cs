/*
 * Two static checks decide whether a guild building may be upgraded or removed. Each returns false
 * at the first failed condition and, when showTip is true, shows a message for it. Both look up
 * the permission config for the member's place from GuildModel, and a missing config or a
 * non-positive Upgrade value blocks either action. Upgrading also checks the level cap, an upgrade
 * already in progress, a level prerequisite and guild money. Removal refuses the main building, a
 * building being upgraded, and a building at or below its default level.
 */
using game_common;
using game_common.net_msg;

public static class GuildBuildingUtil
{
    public static bool CheckCanUpgrade(GuildBuildItemInfo building, bool showTip = true)
    {
        if (building == null)
        {
            return false;
        }

        GuildModel model = ModelManager.Get<GuildModel>();

        // The permission row is keyed by the member's place in the guild, so the same building can
        // pass for one member and fail for another.
        ConfigGuildpermissionconfig config = ConfigManager.GetConfig<ConfigGuildpermissionconfig>(model.GetPlace());
        
        if (config == null||config.Upgrade <= 0)
        {
            if (showTip)
                QuickTips.ShowErrorMsg(WordId.ID_8023);
            return false;
        }

        // Reaching the cap counts as capped, e.g. level 5 with LevelMax 5 fails here.
        if (building.Level >= building.LevelMax)
        {
            if (showTip)
                QuickTips.ShowErrorMsg(WordId.ID_8024);
            return false;
        }

        if (building.IsUpgrading)
        {
            if (showTip)
                QuickTips.ShowErrorMsg(WordId.ID_8031);
            return false;
        }

        GuildData guildData = model.selfGuildData;
        GuildBuildingInfo building_info = model.BuildingInfo;

        //主建筑升级上限取决于所有建筑的总的等级
        int upgradeTargetLevelLimit = building.UpgradeTargetLevelLimit;

        if (building.IsMainBuilding)
        {
            // Example: a main building with UpgradeTargetLevelLimit 12 while the non-main building
            // levels sum to 10 fails here. The prerequisite and money failures share message
            // ID_8025.
            if (building_info.NonMainBuildingLevelTotal < upgradeTargetLevelLimit)
            {
                if (showTip)
                    QuickTips.ShowErrorMsg(WordId.ID_8025);
                return false;
            }
        }
        else
        {
            //普通建筑升级取决于主建筑
            if (building_info.MainBuildingLevel < upgradeTargetLevelLimit)
            {
                if (showTip)
                    QuickTips.ShowErrorMsg(WordId.ID_8025);
                return false;
            }
        }
        

        // 检测资金
        if (guildData.guild_money < building.UpgradeNeedMoney)
        {
            if (showTip)
                QuickTips.ShowErrorMsg(WordId.ID_8025);
            return false;
        }
        return true;
    }
    
    public static bool CheckCanRemove(GuildBuildItemInfo building, bool showTip = true)
    {
        if (building == null)
        {
            return false;
        }

        GuildModel model = ModelManager.Get<GuildModel>();
        ConfigGuildpermissionconfig config = ConfigManager.GetConfig<ConfigGuildpermissionconfig>(model.GetPlace());
        // Removal is gated on the same Upgrade permission value as upgrading.
        if (config == null || config.Upgrade <= 0)
        {
            if (showTip)
                QuickTips.ShowErrorMsg(WordId.ID_8023);
            return false;
        }

        if (building.IsMainBuilding)
        {
            if (showTip)
                QuickTips.ShowMsg(LanguageManager.GetWord(1001018));
            return false;
        }
        
        if (building.IsUpgrading)
        {
            if (showTip)
                QuickTips.ShowMsg(LanguageManager.GetWord(1001019));
            return false;
        }
        
        // A building at its default level, or below it, fails here.
        if (building.Level <= building.DefLevel)
        {
            if (showTip)
                QuickTips.ShowMsg(WordId.ID_8028);
            return false;
        }
        
        return true;
    }
}
