/*
 * The count is IronSmithSoulTowerModel.TodayChallengeTimes, falling back to the base count when
 * that model is null.
 */
using game_common.net_msg;

public class DailyActivity66VO : DailyActivityVO
{
    protected override int GetActvityCount()
    {
        IronSmithSoulTowerModel isstm = ModelManager.Get<IronSmithSoulTowerModel>();
        if (isstm == null)
        {
            return base.GetActvityCount();
        }
        return isstm.TodayChallengeTimes;
    }

    public override void DoAceptActivity(UnityEngine.Vector3 targetPoint)
    {
        int sevenTransNeedLevel = (int)ConfigManager.GetConfig<ConfigConstconfig>(736).ConstValue;
        TransferModel transferModel = ModelManager.Get<TransferModel>();
        // Accepting proceeds only after career transfer at the level from const config 736;
        // otherwise word 1605 is formatted with that level and shown as a tip.
        bool result = transferModel.IsCareerTransferFinish(sevenTransNeedLevel);

        if (result)
        {
            base.DoAceptActivity(targetPoint);
        }
        else
        {
            QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1605), sevenTransNeedLevel));
        }
    }
}
