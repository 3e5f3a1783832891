/*
 * Drives guild boss entry. Accepting walks to the boss NPC once a boss has been called, otherwise
 * walks managers to the guild manager NPC, and otherwise shows tip 25204. Notices and alerts also
 * require guild membership.
 */
using game_common.net_msg;

public class DailyActivity17VO : DailyActivityVO
{
    public override void DoAceptActivity(UnityEngine.Vector3 targetPoint)
    {
        if (ModelManager.Get<GuildBossModel>().HasCalledBoss)
        {
            WalkUtil.WalkToNpcByWnd(GuildBossModel.NPC_GUILD_BOSS, null, null, 0f, ScenePassPlayerType.Normal, default(UnityEngine.Vector3));
        }
        else
        {
            if (ModelManager.Get<GuildModel>().IsGuildManager)
            {
                WalkUtil.WalkToNpcByWnd(GuildBossModel.NPC_GUILD_MANAGER, null, null, 0f, ScenePassPlayerType.Normal, default(UnityEngine.Vector3));
            }
            else
            {
                QuickTips.ShowMsg(25204);
            }
        }
        // The activity window closes in every branch, even when only a tip was shown.
        UIManager.Instance.HideWnd<WndDailyActivites>();
    }

    public override bool CheckNotice
    {
        get
        {
            return base.CheckNotice && ModelManager.Get<GuildModel>().IsInGuildByGuildId();
        }
    }

    public override bool ShowInUIWhenOn
    {
        get
        {
            bool inGuild = ModelManager.Get<GuildModel>().IsInGuildByGuildId();
            bool bossCalled = ModelManager.Get<GuildBossModel>().HasCalledBoss;
            // Outside a guild the activity stays hidden whatever the boss state; inside a guild it
            // is shown only once the boss has been called.
            if(inGuild)
            {
                return bossCalled;
            }
            return false;
        }
    }

    public override bool IsCanAlert
    {
        get
        {
            return base.IsCanAlert && ModelManager.Get<GuildModel>().IsInGuildByGuildId();
        }
    }
}
