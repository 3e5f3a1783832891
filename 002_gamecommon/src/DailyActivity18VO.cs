/// <summary>
/// Counts the OnActivity_common_data_11 value (0 without a synced player), and raises a notice
/// while that count is below data.MaxCount, or below 10 when data is null.
/// </summary>
public class DailyActivity18VO : DailyActivityVO
{
    protected override int GetActvityCount()
    {
        if (RoleControl.SelfData.SyncData.player != null)
        {
            return CommonDataManager.Get(CommonDataEnum.OnActivity_common_data_11).int_value;
        }
        return 0;
    }

    public override bool CheckNotice
    {
        get
        {
            int maxCount = 10;
            if (data != null)
            {
                maxCount = data.MaxCount;
            }
            return GetActvityCount() < maxCount;
        }
    }
}
