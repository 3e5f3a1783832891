/*
 * Accepting prompts players outside a guild to open the guild window and sends members to the
 * guild scene. The count reads the GuildBonfire value, or 0 when it is absent.
 */
using game_common.net_msg;

public class DailyActivity57VO : DailyActivityVO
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
            DailyActivitesModel _dam = ModelManager.Get<DailyActivitesModel>();
            // Outside activity 57's time window, a member's accept does nothing and shows no tip.
            if (_dam.IsInActivityTime(57, 0))
            {
                ModelManager.Get<GuildModel>().GoToGuildScene(null);
            }
        }
    }

    protected override int GetActvityCount()
    {
        game_common.net_msg.KeyDataSync inf = CommonDataManager.Get(CommonDataEnum.GuildBonfire);
        return inf == null ? 0 : inf.int_value;
    }
}
