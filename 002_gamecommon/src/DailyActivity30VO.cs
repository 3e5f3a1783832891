/// <summary>
/// Counts the OnLanternQuestionTime common-data value and turns off the team-state check for this
/// activity.
/// </summary>
public class DailyActivity30VO : DailyActivityVO
{
    protected override int GetActvityCount()
    {
        return CommonDataManager.Get(CommonDataEnum.OnLanternQuestionTime).int_value;
    }

    public override bool CheckTeamState
    {
        get
        {
            return false;
        }
    }
}
