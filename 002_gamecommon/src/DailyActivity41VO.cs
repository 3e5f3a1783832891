/*
 * Counts the DailyActivity_41_comm_33 common-data value, or 0 when that entry is missing.
 */
using game_common.net_msg;

public class DailyActivity41VO : DailyActivityVO
{
    protected override int GetActvityCount()
    {
        game_common.net_msg.KeyDataSync inf = CommonDataManager.Get(CommonDataEnum.DailyActivity_41_comm_33);
        return inf == null ? 0 : inf.int_value;
    }
}
