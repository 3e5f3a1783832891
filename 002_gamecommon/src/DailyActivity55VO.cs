/*
 * Players outside a guild get a confirm dialog that opens the guild window; members are routed
 * through GuildControl.GotoGuildChuangongNpc. The count reads the GuildChuangong value, or 0 when
 * it is absent.
 */
using game_common.net_msg;

public class DailyActivity55VO : DailyActivityVO
{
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
            ControlManager.Get<GuildControl>().GotoGuildChuangongNpc();
        }
    }

    protected override int GetActvityCount()
    {
        game_common.net_msg.KeyDataSync inf = CommonDataManager.Get(CommonDataEnum.GuildChuangong);
        return inf == null ? 0 : inf.int_value;
    }
}
