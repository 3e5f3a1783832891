/*
 * Copy overwrites packet_id, take_money, money_type and packet_type. Merge copies each only when
 * the source value is non-zero. Example: src with take_money 0 and money_type 2 onto dest with
 * take_money 50 leaves take_money at 50 and sets money_type to 2.
 */
namespace game_common.net_msg
{
    public class MsgResponseTakeRedPacketHelper
    {
        public static void Copy(MsgResponseTakeRedPacket dest, MsgResponseTakeRedPacket src)
        {
            dest.packet_id = src.packet_id;
            dest.take_money = src.take_money;
            dest.money_type = src.money_type;
            dest.packet_type = src.packet_type;
        }

        public static void Merge(MsgResponseTakeRedPacket dest, MsgResponseTakeRedPacket src)
        {
            if(src.packet_id != 0)
            {
                dest.packet_id = src.packet_id;
            }
            if(src.take_money != 0)
            {
                dest.take_money = src.take_money;
            }
            if(src.money_type != 0)
            {
                dest.money_type = src.money_type;
            }
            if(src.packet_type != 0)
            {
                dest.packet_type = src.packet_type;
            }
        }
    }
}
