/// <summary>
/// Counts data.MaxCount minus the OnShengXiaoChallengeTimes common-data value.
/// </summary>
public class DailyActivity25VO : DailyActivityVO
{
    protected override int GetActvityCount()
    {
        return this.data.MaxCount - CommonDataManager.Get(CommonDataEnum.OnShengXiaoChallengeTimes).int_value;
    }
}
