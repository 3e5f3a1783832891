/*
 * Copy transfers pk_player_id and result from src to dest as they are; Merge checks each field on
 * its own and transfers it only when nonzero, so a partly filled src updates just its set fields.
 */
using ProtoBuf;

namespace game_common.net_msg
{
    public class MsgRequestConfirmPkHelper
    {
        public static void Copy(MsgRequestConfirmPk dest, MsgRequestConfirmPk src)
        {
            dest.pk_player_id = src.pk_player_id;
            dest.result = src.result;
        }

        public static void Merge(MsgRequestConfirmPk dest, MsgRequestConfirmPk src)
        {
            if (src.pk_player_id != 0)
                dest.pk_player_id = src.pk_player_id;
            if (src.result != 0)
                dest.result = src.result;
        }
    };
};
