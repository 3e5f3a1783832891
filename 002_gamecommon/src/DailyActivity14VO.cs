/// <summary>
/// Counts today_get_offer_award_num from the synced player, and returns 0 if the self data, its
/// sync data or the player is null; the other two overrides only call the base.
/// </summary>
public class DailyActivity14VO : DailyActivityVO
{
    public override bool CheckBattleScene
    {
        get
        {
            return base.CheckBattleScene;
        }
    }

    public override void DoAceptActivity(UnityEngine.Vector3 targetPoint)
    {
        base.DoAceptActivity(targetPoint);
    }

    protected override int GetActvityCount()
    {
        if (RoleControl.SelfData != null && RoleControl.SelfData.SyncData != null && RoleControl.SelfData.SyncData.player != null)
        {
            return RoleControl.SelfData.SyncData.player.today_get_offer_award_num;
        }
        return 0;
    }
}
