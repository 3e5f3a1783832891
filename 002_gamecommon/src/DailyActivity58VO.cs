/*
 * Counts the MasterBudo value, or 0 when it is absent. Accepting shows players outside a guild a
 * confirm that opens the guild window. Members enter the battle through
 * MasterBudoControl.DoEnterMasterBudoBattle.
 */
using game_common.net_msg;

public class DailyActivity58VO : DailyActivityVO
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
