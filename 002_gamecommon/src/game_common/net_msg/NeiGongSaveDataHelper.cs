/*
 * Copy and Merge for NeiGongSaveData. The neigongmap goes through SyncMapHelper once dest has a
 * map of its own, and trainning_nei_gong_id comes along with it.
 */
namespace game_common.net_msg
{
    public class NeiGongSaveDataHelper
    {
        public static void Copy(NeiGongSaveData dest, NeiGongSaveData src)
        {
            if (null == src.neigongmap)
            {
                dest.neigongmap = null;
            }
            else
            {
                if (null == dest.neigongmap)
                {
                    dest.neigongmap = new SyncMap();
                }
                SyncMapHelper.Copy(dest.neigongmap, src.neigongmap);
            }
            dest.trainning_nei_gong_id = src.trainning_nei_gong_id;
        }

        public static void Merge(NeiGongSaveData dest, NeiGongSaveData src)
        {
            if (null != src.neigongmap)
            {
                if (null == dest.neigongmap)
                {
                    dest.neigongmap = new SyncMap();
                }
                SyncMapHelper.Merge(dest.neigongmap, src.neigongmap);
            }
            // Merge treats zero as unset, so a src id of 0 leaves dest's id in place. A src id of
            // 12 over a dest id of 7 gives 12.
            if (0 != src.trainning_nei_gong_id)
            {
                dest.trainning_nei_gong_id = src.trainning_nei_gong_id;
            }
        }
    }
}
