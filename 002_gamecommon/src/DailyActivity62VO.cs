/*
 * Mirrors DailyActivity58VO. It counts the MasterBudo value (0 when absent). Accepting prompts
 * players outside a guild to open the guild window and sends members into the MasterBudoControl
 * battle.
 */
using game_common.net_msg;

public class DailyActivity62VO : DailyActivityVO
{
    protected override int GetActvityCount()
    {
        game_common.net_msg.KeyDataSync inf = CommonDataManager.Get(CommonDataEnum.MasterBudo);
        return inf == null ? 0 : inf.int_value;
    }

    public override void DoAceptActivity(UnityEngine.Vector3 targetPoint)
    {
        if (!ModelManager.Get<GuildModel>().IsInGuildByGuildId())
        {
            WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1000042), LanguageManager.GetWord(1000512), delegate
            {
                ViewManager.Get<WndGuild>().IsVisible = true;
            });
        }
        else
        {
            ControlManager.Get<MasterBudoControl>().DoEnterMasterBudoBattle();
        }
    }
}
