/// <summary>
/// Counts the OnNewYearFireChallengeTimes value, as DailyActivity27VO does, and turns off the
/// team-state check.
/// </summary>
public class DailyActivity32VO : DailyActivityVO
{
    protected override int GetActvityCount()
    {
        return CommonDataManager.Get(CommonDataEnum.OnNewYearFireChallengeTimes).int_value;
    }

    public override bool CheckTeamState
    {
        get
        {
            return false;
        }
    }
}
