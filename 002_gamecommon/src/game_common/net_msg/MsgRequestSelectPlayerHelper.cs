/*
 * Transfers the two ulong player ids of a MsgRequestSelectPlayer. Copy assigns both; Merge handles
 * each id on its own and skips zero, so merging a src with only be_require_player_id set keeps
 * dest's require_player_id.
 */
using ProtoBuf;

namespace game_common.net_msg
{
    public class MsgRequestSelectPlayerHelper
    {
        public static void Copy(MsgRequestSelectPlayer dest, MsgRequestSelectPlayer src)
        { 
            dest.require_player_id = src.require_player_id;
            dest.be_require_player_id = src.be_require_player_id;
        }

        public static void Merge(MsgRequestSelectPlayer dest, MsgRequestSelectPlayer src)
        { 
            if(src.require_player_id != default(ulong))
            {
                dest.require_player_id = src.require_player_id;
            }
            if(src.be_require_player_id != default(ulong))
            {
                dest.be_require_player_id = src.be_require_player_id;
            }
        }
    }
}
