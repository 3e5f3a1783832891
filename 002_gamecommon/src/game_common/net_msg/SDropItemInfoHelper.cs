/*
 * Transfers the five fields of an SDropItemInfo record; its Copy clones each item for
 * MsgResponseCollectTreasureHelper and SBigTypeItemInfoHelper. Merge skips any field whose source
 * value equals its type's zero default.
 */
using ProtoBuf;

namespace game_common.net_msg
{
    public class SDropItemInfoHelper
    {
        public static void Copy(SDropItemInfo dest, SDropItemInfo src)
        { 
            dest.item_id = src.item_id;
            dest.item_num = src.item_num;
            dest.is_bind = src.is_bind;
            dest.bag_type = src.bag_type;
            dest.bag_index = src.bag_index;
        }

        public static void Merge(SDropItemInfo dest, SDropItemInfo src)
        { 
            if(src.item_id != default(uint))
            {
                dest.item_id = src.item_id;
            }
            if(src.item_num != default(uint))
            {
                dest.item_num = src.item_num;
            }
            // is_bind is a byte, so its skip test compares it with (byte)0; a src with is_bind 0
            // cannot reset dest's value to 0.
            if(src.is_bind != default(byte))
            {
                dest.is_bind = src.is_bind;
            }
            if(src.bag_type != default(int))
            {
                dest.bag_type = src.bag_type;
            }
            if(src.bag_index != default(int))
            {
                dest.bag_index = src.bag_index;
            }
        }
    }
}
