/*
 * Accepting calls SwitchWnd from WndDailyActivites to WndGuildTask. The count reads
 * GuildDailyTask, or 0 when it is absent.
 */
using game_common.net_msg;

public class DailyActivity56VO : DailyActivityVO
{
    public override void DoAceptActivity(UnityEngine.Vector3 targetPoint)
    {
        WndBase.SwitchWnd<WndDailyActivites, WndGuildTask>(false);
    }

    protected override int GetActvityCount()
    {
        game_common.net_msg.KeyDataSync inf = CommonDataManager.Get(CommonDataEnum.GuildDailyTask);
        return inf == null ? 0 : inf.int_value;
    }
}
