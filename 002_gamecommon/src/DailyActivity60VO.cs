/// <summary>
/// Always counts 0. Accepting outside a guild shows the confirm that opens the guild window.
/// Members walk to the NPC whose id is converted from the OpenFunParam of config 60, read from
/// ConfigManager instead of data.
/// </summary>
public class DailyActivity60VO : DailyActivityVO
{
    protected override int GetActvityCount()
    {
        return 0;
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
            WalkUtil.WalkToNpcByWnd(System.Convert.ToInt32(ConfigManager.GetConfig<ConfigDailyactivites>(60).OpenFunParam), null, null, 0f, ScenePassPlayerType.Normal, default(UnityEngine.Vector3));
        }
    }
}
