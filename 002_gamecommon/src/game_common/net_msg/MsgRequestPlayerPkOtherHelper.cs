/*
 * Copy sets dest.pk_player_id from src regardless of value; Merge sets it only when
 * src.pk_player_id is nonzero, so a zero never clears an existing id.
 */
using ProtoBuf;

namespace game_common.net_msg
{
    public class MsgRequestPlayerPkOtherHelper
    {
        public static void Copy(MsgRequestPlayerPkOther dest, MsgRequestPlayerPkOther src)
        {
            dest.pk_player_id = src.pk_player_id;
        }

        public static void Merge(MsgRequestPlayerPkOther dest, MsgRequestPlayerPkOther src)
        {
            if (src.pk_player_id != 0)
                dest.pk_player_id = src.pk_player_id;
        }
    };
};
