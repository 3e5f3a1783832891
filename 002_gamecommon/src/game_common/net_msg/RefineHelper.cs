/*
 * Copy overwrites item_id and num from src. Merge takes each only when it is nonzero, so Merge
 * cannot set num back to zero.
 */
namespace game_common.net_msg
{
    public class RefineHelper {
        public static void Copy(Refine dest, Refine src){
            dest.item_id = src.item_id;
            dest.num = src.num;
        }


        public static void Merge(Refine dest, Refine src){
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
