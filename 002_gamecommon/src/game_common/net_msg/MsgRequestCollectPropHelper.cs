/*
 * Transfers virtual_prop_id and prop_num between MsgRequestCollectProp objects. Copy assigns both;
 * Merge checks each field separately, so a src with prop_num 3 and virtual_prop_id 0 changes only
 * dest's prop_num.
 */
using ProtoBuf;

namespace game_common.net_msg
{
    public class MsgRequestCollectPropHelper
    {
        public static void Copy(MsgRequestCollectProp dest, MsgRequestCollectProp src)
        { 
            dest.virtual_prop_id = src.virtual_prop_id;
            dest.prop_num = src.prop_num;
        }

        public static void Merge(MsgRequestCollectProp dest, MsgRequestCollectProp src)
        { 
            if(src.virtual_prop_id != default(uint))
            {
                dest.virtual_prop_id = src.virtual_prop_id;
            }
            if(src.prop_num != default(uint))
            {
                dest.prop_num = src.prop_num;
            }
        }
    }
}
