/// <summary>
/// Always counts 0, and shows notices and the red dot only for guild members. Accepting outside a
/// guild shows a confirm dialog whose callback opens the guild window; members go on to the base
/// acceptance with the same target point.
/// </summary>
public class DailyActivity19VO : DailyActivityVO
{
    protected override int GetActvityCount()
    {
        return 0;
    }

    public override bool CheckNotice
    {
        get
        {
            return base.CheckNotice && ModelManager.Get<GuildModel>().IsInGuildByGuildId();
        }
    }

    public override bool isCanShowRed
    {
        get
        {
            return base.isCanShowRed && ModelManager.Get<GuildModel>().IsInGuildByGuildId();
        }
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
            base.DoAceptActivity(targetPoint);
        }
    }
}
