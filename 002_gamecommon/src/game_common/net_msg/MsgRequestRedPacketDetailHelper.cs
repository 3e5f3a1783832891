/*
 * Copies packet_id between two MsgRequestRedPacketDetail objects. Copy does so unconditionally and
 * Merge only when the source value is non-zero, so dest 7 with src 0 stays 7.
 */
namespace game_common.net_msg
{
    public class MsgRequestRedPacketDetailHelper
    {
        public static void Copy(MsgRequestRedPacketDetail dest, MsgRequestRedPacketDetail src)
        {
            dest.packet_id = src.packet_id;
        }

        public static void Merge(MsgRequestRedPacketDetail dest, MsgRequestRedPacketDetail src)
        {
            if(src.packet_id != 0)
            {
                dest.packet_id = src.packet_id;
            }
        }
    }
}
