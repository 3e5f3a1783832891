/*
 * Copies or merges direct_id between two MsgRequestFinishDirect objects; Merge leaves
 * dest.direct_id unchanged when the source holds zero.
 */
using ProtoBuf;

namespace game_common.net_msg
{
    public class MsgRequestFinishDirectHelper
    {
        public static void Copy(MsgRequestFinishDirect dest, MsgRequestFinishDirect src)
        { 
            dest.direct_id = src.direct_id;
        }

        public static void Merge(MsgRequestFinishDirect dest, MsgRequestFinishDirect src)
        { 
            if(src.direct_id != default(int))
            {
                dest.direct_id = src.direct_id;
            }
        }
    }
}
