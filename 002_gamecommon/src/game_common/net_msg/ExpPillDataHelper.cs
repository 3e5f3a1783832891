/*
 * Copies or merges the two fields of ExpPillData. Copy overwrites both, while Merge takes only
 * nonzero source values, so a zero in src leaves dest's field unchanged.
 */
namespace game_common.net_msg
{
    public class ExpPillDataHelper {
        public static void Copy(ExpPillData dest, ExpPillData src){
            dest.factor = src.factor;
            dest.expired_time = src.expired_time;
        }


        public static void Merge(ExpPillData dest, ExpPillData src){
            if(src.factor != 0)
            {
                dest.factor = src.factor;
            }
            if(src.expired_time != 0)
            {
                dest.expired_time = src.expired_time;
            }
        }

    }
}
