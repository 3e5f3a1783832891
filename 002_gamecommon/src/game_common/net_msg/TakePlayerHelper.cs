/*
 * Copies or merges TakePlayer fields. Copy mirrors src, including a null head_show, and overwrites
 * money_num and time. Merge keeps dest's head_show when src's is null and skips a zero money_num
 * or time.
 */
namespace game_common.net_msg
{
    public class TakePlayerHelper
    {
        public static void Copy(TakePlayer dest, TakePlayer src)
        {
            if(src.head_show == null)
            {
                dest.head_show = null;
            }
            else
            {
                // dest's existing head_show is filled in place rather than replaced by src's
                // instance.
                if(dest.head_show == null)
                {
                    dest.head_show = new ServiceMsgHeadShowBase();
                }
                ServiceMsgHeadShowBaseHelper.Copy(dest.head_show, src.head_show);
            }
            dest.money_num = src.money_num;
            dest.time = src.time;
        }

        public static void Merge(TakePlayer dest, TakePlayer src)
        {
            if(src.head_show != null)
            {
                if(dest.head_show == null)
                {
                    dest.head_show = new ServiceMsgHeadShowBase();
                }
                ServiceMsgHeadShowBaseHelper.Merge(dest.head_show, src.head_show);
            }
            if(src.money_num != 0)
            {
                dest.money_num = src.money_num;
            }
            // Example: dest time 40 with src time 0 keeps 40.
            if(src.time != 0)
            {
                dest.time = src.time;
            }
        }
    }
}
