/// <summary>
/// Counts the OnActivity_common_data_11 value without checking for a player, and turns off the
/// team-state check.
/// </summary>
public class DailyActivity31VO : DailyActivityVO
{
    protected override int GetActvityCount()
    {
        return CommonDataManager.Get(CommonDataEnum.OnActivity_common_data_11).int_value;
    }

    public override bool CheckTeamState
    {
        get
        {
            return false;
        }
    }
}
