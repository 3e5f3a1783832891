/*
 * Counts the DesertNum common-data value, or 0 when that entry is missing.
 */
using game_common.net_msg;

public class DailyActivity53VO : DailyActivityVO
{
    protected override int GetActvityCount()
    {
        game_common.net_msg.KeyDataSync inf = CommonDataManager.Get(CommonDataEnum.DesertNum);
        return inf == null ? 0 : inf.int_value;
    }
}
