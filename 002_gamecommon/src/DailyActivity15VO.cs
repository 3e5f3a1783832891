/// <summary>
/// Counts the OnKillDemonCount common-data value, or 0 while there is no synced player.
/// </summary>
public class DailyActivity15VO : DailyActivityVO
{
    protected override int GetActvityCount()
    {
        if (RoleControl.SelfData.SyncData.player != null)
        {
            return CommonDataManager.Get(CommonDataEnum.OnKillDemonCount).int_value;
        }
        return 0;
    }
}
