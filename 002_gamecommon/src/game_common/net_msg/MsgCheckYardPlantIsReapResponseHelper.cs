/*
 * Copy always overwrites result from the source. Merge does so only when the source's result is
 * non-zero, so a source result of 0 leaves dest unchanged.
 */
namespace game_common.net_msg
{
    public class MsgCheckYardPlantIsReapResponseHelper
    {
        public static void Copy(MsgCheckYardPlantIsReapResponse dest, MsgCheckYardPlantIsReapResponse src)
        {
            dest.result = src.result;
        }

        public static void Merge(MsgCheckYardPlantIsReapResponse dest, MsgCheckYardPlantIsReapResponse src)
        {
            if (src.result != 0)
	        {
                dest.result = src.result;
	        }
        }
    }
}
