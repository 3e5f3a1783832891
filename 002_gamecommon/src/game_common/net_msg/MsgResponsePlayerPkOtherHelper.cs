/*
 * Copy sets pk_player_id and result on dest from src without checks; Merge copies each only when
 * its src value is nonzero, so zero fields in src leave the matching dest fields as they were.
 */
using ProtoBuf;

namespace game_common.net_msg
{
    public class MsgResponsePlayerPkOtherHelper
    {
        public static void Copy(MsgResponsePlayerPkOther dest, MsgResponsePlayerPkOther src)
        {
            dest.pk_player_id = src.pk_player_id;
            dest.result = src.result;
        }

        public static void Merge(MsgResponsePlayerPkOther dest, MsgResponsePlayerPkOther src)
        {
            if (src.pk_player_id != 0)
                dest.pk_player_id = src.pk_player_id;
            if (src.result != 0)
                dest.result = src.result;
        }
    };
};
