/*
 * Copy and Merge transfer the fields of MsgResponseRedPacketDetail, building fresh TakePlayer
 * objects through TakePlayerHelper.Copy so dest never holds the source's player instances. Copy
 * overwrites every scalar, while Merge overwrites a scalar only when the source value is non-zero.
 */
using System.Collections.Generic;

namespace game_common.net_msg
{
    public class MsgResponseRedPacketDetailHelper
    {
        public static void Copy(MsgResponseRedPacketDetail dest, MsgResponseRedPacketDetail src)
        {
            dest.packet_id = src.packet_id;
            dest.money_num = src.money_num;
            dest.num = src.num;
            // dest's list is emptied first, so the result has exactly src's entries in src's
            // order.
            dest.take_player_list.Clear();
            List<TakePlayer> srcTakePlayerList = src.take_player_list;
            foreach(TakePlayer val in srcTakePlayerList)
            {
                // Each entry is a new TakePlayer, so later changes to src's entries do not reach
                // dest.
                TakePlayer item = new TakePlayer();
                TakePlayerHelper.Copy(item, val);
                dest.take_player_list.Add(item);
            }
            dest.send_time = src.send_time;
            dest.finish_time = src.finish_time;
            dest.packet_type = src.packet_type;
            dest.money_type = src.money_type;
        }

        public static void Merge(MsgResponseRedPacketDetail dest, MsgResponseRedPacketDetail src)
        {
            if(src.packet_id != 0)
            {
                dest.packet_id = src.packet_id;
            }
            if(src.money_num != 0)
            {
                dest.money_num = src.money_num;
            }
            if(src.num != 0)
            {
                dest.num = src.num;
            }
            // The list is replaced rather than merged: even an empty src.take_player_list clears
            // dest's list, unlike the scalars around it.
            dest.take_player_list.Clear();
            List<TakePlayer> srcTakePlayerList = src.take_player_list;
            foreach(TakePlayer val in srcTakePlayerList)
            {
                TakePlayer item = new TakePlayer();
                TakePlayerHelper.Copy(item, val);
                dest.take_player_list.Add(item);
            }
            // Example: dest.send_time 100 with src.send_time 0 stays 100, while src.send_time 250
            // gives 250.
            if(src.send_time != 0)
            {
                dest.send_time = src.send_time;
            }
            if(src.finish_time != 0)
            {
                dest.finish_time = src.finish_time;
            }
            if(src.packet_type != 0)
            {
                dest.packet_type = src.packet_type;
            }
            if(src.money_type != 0)
            {
                dest.money_type = src.money_type;
            }
        }
    }
}
