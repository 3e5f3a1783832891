/// <summary>
/// Counts the OnValentDayTime common-data value and turns off the team-state check for this
/// activity.
/// </summary>
public class DailyActivity28VO : DailyActivityVO
{
    protected override int GetActvityCount()
    {
        return CommonDataManager.Get(CommonDataEnum.OnValentDayTime).int_value;
    }

    public override bool CheckTeamState
    {
        get
        {
            return false;
        }
    }
}
