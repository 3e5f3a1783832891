/// <summary>
/// Counts the synced player's daily_guild_reward_ring (0 without a player) and turns off the
/// max-count check. Accepting outside a guild shows a confirm dialog that opens the guild window.
/// Members walk to data.NpcId through a "WalkNpc:" command, and the activity window closes.
/// </summary>
public class DailyActivity34VO : DailyActivityVO
{
    protected override int GetActvityCount()
    {
        if (RoleControl.SelfData.SyncData.player != null)
        {
            return RoleControl.SelfData.SyncData.player.daily_guild_reward_ring;
        }
        return 0;
    }

    public override bool CheckMaxCount
    {
        get
        {
            return false;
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
            GotoDoSomethingUtil.ToDo("WalkNpc:" + data.NpcId);
            UIManager.Instance.HideWnd<WndDailyActivites>();
        }
    }
}
