/*
 * Copy and Merge transfer packet_id, is_can_take and packet_type between MsgResponseOpenRedPacket
 * objects. Merge skips every zero source field, so it cannot reset is_can_take from a non-zero
 * value back to 0; only Copy does that.
 */
namespace game_common.net_msg
{
    public class MsgResponseOpenRedPacketHelper
    {
        public static void Copy(MsgResponseOpenRedPacket dest, MsgResponseOpenRedPacket src)
        {
            dest.packet_id = src.packet_id;
            dest.is_can_take = src.is_can_take;
            dest.packet_type = src.packet_type;
        }

        public static void Merge(MsgResponseOpenRedPacket dest, MsgResponseOpenRedPacket src)
        {
            if(src.packet_id != 0)
            {
                dest.packet_id = src.packet_id;
            }
            if(src.is_can_take != 0)
            {
                dest.is_can_take = src.is_can_take;
            }
            if(src.packet_type != 0)
            {
                dest.packet_type = src.packet_type;
            }
        }
    }
}
