/*
 * Transfers the five scalar fields of a MsgRequestCollectTreasure from src to dest. Copy assigns
 * all five, while Merge tests each field on its own and skips any field whose source value is
 * zero.
 */
using ProtoBuf;

namespace game_common.net_msg
{
    public class MsgRequestCollectTreasureHelper
    {
        public static void Copy(MsgRequestCollectTreasure dest, MsgRequestCollectTreasure src)
        { 
            dest.treasure_id = src.treasure_id;
            dest.reason = src.reason;
            dest.bag_type = src.bag_type;
            dest.bag_index = src.bag_index;
            dest.task_id = src.task_id;
        }

        /// <summary>
        /// Because zero is the skip marker, Merge cannot clear a field. For example, a bag_index of
        /// 0 in src leaves dest.bag_index at whatever value it already held, and the same holds for
        /// the other four fields.
        /// </summary>
        public static void Merge(MsgRequestCollectTreasure dest, MsgRequestCollectTreasure src)
        { 
            if(src.treasure_id != default(uint))
            {
                dest.treasure_id = src.treasure_id;
            }
            if(src.reason != default(int))
            {
                dest.reason = src.reason;
            }
            if(src.bag_type != default(int))
            {
                dest.bag_type = src.bag_type;
            }
            if(src.bag_index != default(int))
            {
                dest.bag_index = src.bag_index;
            }
            if(src.task_id != default(int))
            {
                dest.task_id = src.task_id;
            }
        }
    }
}
