/*
 * Copy sets both item_id and num from src. Merge copies each only if it is non-zero, so src
 * {item_id 5, num 0} onto dest {1, 3} gives {5, 3}.
 */
namespace game_common.net_msg
{
    public class MsgRequestRefineHelper
    {
        public static void Copy(MsgRequestRefine dest, MsgRequestRefine src)
        {
            dest.item_id = src.item_id;
            dest.num = src.num;
        }

        public static void Merge(MsgRequestRefine dest, MsgRequestRefine src)
        {
            if(src.item_id != 0)
            {
                dest.item_id = src.item_id;
            }
            if(src.num != 0)
            {
                dest.num = src.num;
            }
        }
    }
}
