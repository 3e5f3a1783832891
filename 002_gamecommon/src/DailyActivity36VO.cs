/// <summary>
/// Counts the Daily24GameTime value (0 if absent). The red dot shows only while the final count is
/// below 1.
/// </summary>
public class DailyActivity36VO : DailyActivityVO
{
    protected override int GetActvityCount()
    {
        game_common.net_msg.KeyDataSync inf = CommonDataManager.Get(CommonDataEnum.Daily24GameTime);
        return inf == null ? 0 : inf.int_value;
    }

    public override bool isCanShowRed
    {
        get
        {
            return GetActvityCountFinal() < 1;
        }
    }
}
