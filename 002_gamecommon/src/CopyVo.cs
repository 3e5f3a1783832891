/*
 * Pairs a dungeon copy config with the daily activity config of the same ID, and works out whether
 * the local player can still enter the copy and whether it should show a red point. Remaining
 * entries are the activity's MaxCount plus the times bought through VIP minus the times already
 * challenged. The challenge count is read from a model chosen by activity ID.
 */
using game_common.net_msg;
using UnityEngine;

public class CopyVo
{
    public readonly ConfigDungeoncopy CopyConfig;
    public readonly ConfigDailyactivites ActivityConfig;

    public CopyVo(ConfigDungeoncopy config)
    {
        CopyConfig = config;
        ActivityConfig = ConfigManager.GetConfig<ConfigDailyactivites>(config.ID);
    }

    public bool CanDo()
    {
        // Players below the activity's MinLevel, and copies whose RedSpot is not 1, never count as
        // doable.
        if (RoleControl.SelfData._level < ActivityConfig.MinLevel || CopyConfig.RedSpot != 1)
        {
            return false;
        }

        int maxTimes = ActivityConfig.MaxCount;
        var vipModel = ModelManager.Get<VIPModel>();
        var buyCfg = vipModel.GetVipBuyTimesCfg(ActivityConfig.ID);
        // Activities without a VIP buy config add no bought times.
        int buyTimes = buyCfg != null ? vipModel.GetVipPrivilegesTimesByType(buyCfg.ID) : 0;
        int challengeTimes = GetCopyChallengeTimes(ActivityConfig.ID);
        // E.g. MaxCount 3, bought 1 and challenged 4 gives 0, so the result is false.
        return maxTimes + buyTimes - challengeTimes > 0;
    }

    public static int GetCopyChallengeTimes(int dailyActivityId)
    {
        int result = 0;
        switch (dailyActivityId)
        {
            case 3:
                result = ModelManager.Get<DailyActivitesModel>().GetActvityCount(dailyActivityId);
                break;
            case 66:
                result = ModelManager.Get<IronSmithSoulTowerModel>().TodayChallengeTimes;
                break;
            case 61:
                result = ModelManager.Get<SingleChallengeModel>().GetChallengeCount();
                break;
            case 53:
                result = ModelManager.Get<DungeonGradientRewardModel>().ChallengeCount;
                break;
            case 63:
                result = ModelManager.Get<DailyActivitesModel>().GetActvityCount(dailyActivityId);
                break;
        }

        return result;
    }

    public static int GetMergableTimes(int dailyActivityId)
    {
        var vipModel = ModelManager.Get<VIPModel>();
        var buyCfg = vipModel.GetVipBuyTimesCfg(dailyActivityId);
        int buyTimes = 0;
        if (buyCfg != null)
        {
            buyTimes = vipModel.GetVipPrivilegesTimesByType(buyCfg.ID);
        }

        // Activity 63 also adds an extra count read from common data.
        if (dailyActivityId == 63)
        {
            var data = CommonDataManager.Get(CommonDataEnum.ExpDungeonItemAddTimes);
            buyTimes += data == null ? 0 : data.int_value;
        }

        return buyTimes;
    }

    public bool IsOpen(int dailyActivityId)
    {
        bool isOpen = true;
        // Only activity 66 is gated, on finishing the career transfer whose ID is read from
        // constant config 736; all other activities are open.
        if (dailyActivityId == 66)
        {
            int careeTransferId = (int) ConfigManager.GetConfig<ConfigConstconfig>(736).ConstValue;
            isOpen = ModelManager.Get<TransferModel>().IsCareerTransferFinish(careeTransferId);
        }
        return isOpen;
    }

    public bool CanShowRedPoint()
    {
        switch (ActivityConfig.ID)
        {
            case 66:
                int careeTransferId = (int) ConfigManager.GetConfig<ConfigConstconfig>(736).ConstValue;
                return ModelManager.Get<TransferModel>().IsCareerTransferFinish(careeTransferId);
            case 23:
                LostSkyRuinModel model = ModelManager.Get<LostSkyRuinModel>();
                // Activity 23 shows a red point only while a reward can be claimed or a ruin is
                // not yet passed, and any ID other than 66 and 23 always does.
                return model.AnyRewardGetable() || model.AnyRuinNoPass();
        }
        return true;
    }
}
