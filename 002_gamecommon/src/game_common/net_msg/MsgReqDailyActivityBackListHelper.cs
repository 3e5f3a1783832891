/*
 * Copy and Merge for the field-less list request; the message has no named fields, so both bodies
 * are empty and leave dest unchanged.
 */
namespace game_common.net_msg
{
    public class MsgReqDailyActivityBackListHelper
    {
	    public static void Copy(MsgReqDailyActivityBackList dest, MsgReqDailyActivityBackList src)
        {
        }

        public static void Merge(MsgReqDailyActivityBackList dest, MsgReqDailyActivityBackList src)
        {
        }
    }
}
