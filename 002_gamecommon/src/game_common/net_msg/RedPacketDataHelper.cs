/*
 * Copies or merges every field of RedPacketData. Copy mirrors the source exactly, including a null
 * head_show. Merge overwrites scalars and strings only when the source holds a non-default value,
 * but always replaces both lists. Nested objects are rebuilt in dest through
 * ServiceMsgHeadShowBaseHelper and TakePlayerHelper rather than shared with src.
 */
using System.Collections.Generic;

namespace game_common.net_msg
{
    public class RedPacketDataHelper
    {
        public static void Copy(RedPacketData dest, RedPacketData src)
        {
            dest.packet_id = src.packet_id;
            dest.packet_type = src.packet_type;
            if(src.head_show == null)
            {
                dest.head_show = null;
            }
            else
            {
                // An existing dest.head_show is filled in place; a new one is created only when
                // dest had none.
                if(dest.head_show == null)
                {
                    dest.head_show = new ServiceMsgHeadShowBase();
                }
                ServiceMsgHeadShowBaseHelper.Copy(dest.head_show, src.head_show);
            }
            dest.money_type = src.money_type;
            dest.money_num = src.money_num;
            dest.num = src.num;
            dest.time = src.time;
            dest.finish_time = src.finish_time;
            dest.message = src.message;
            // allot_num holds ints, so adding them copies the values. Clearing first makes dest
            // match src exactly.
            dest.allot_num.Clear();
            List<int> srcAllotNum = src.allot_num;
            foreach(int val in srcAllotNum)
            {
                dest.allot_num.Add(val);
            }
            dest.take_player_list.Clear();
            List<TakePlayer> srcTakePlayerList = src.take_player_list;
            foreach(TakePlayer val in srcTakePlayerList)
            {
                // A new TakePlayer per entry keeps dest independent of src's entries.
                TakePlayer item = new TakePlayer();
                TakePlayerHelper.Copy(item, val);
                dest.take_player_list.Add(item);
            }
            dest.guild_name = src.guild_name;
        }

        public static void Merge(RedPacketData dest, RedPacketData src)
        {
            if(src.packet_id != 0)
            {
                dest.packet_id = src.packet_id;
            }
            if(src.packet_type != 0)
            {
                dest.packet_type = src.packet_type;
            }
            // A null source head_show leaves dest's head_show as it was, whereas Copy would set it
            // to null.
            if(src.head_show != null)
            {
                if(dest.head_show == null)
                {
                    dest.head_show = new ServiceMsgHeadShowBase();
                }
                ServiceMsgHeadShowBaseHelper.Merge(dest.head_show, src.head_show);
            }
            if(src.money_type != 0)
            {
                dest.money_type = src.money_type;
            }
            if(src.money_num != 0)
            {
                dest.money_num = src.money_num;
            }
            if(src.num != 0)
            {
                dest.num = src.num;
            }
            if(src.time != 0)
            {
                dest.time = src.time;
            }
            if(src.finish_time != 0)
            {
                dest.finish_time = src.finish_time;
            }
            // Compared by value with "", so an empty message is skipped. A null message is not
            // equal to "" and is copied.
            if(src.message != "")
            {
                dest.message = src.message;
            }
            // Merge replaces the lists wholesale too: src allot_num [] onto dest [3, 4] leaves
            // dest empty.
            dest.allot_num.Clear();
            List<int> srcAllotNum = src.allot_num;
            foreach(int val in srcAllotNum)
            {
                dest.allot_num.Add(val);
            }
            dest.take_player_list.Clear();
            List<TakePlayer> srcTakePlayerList = src.take_player_list;
            foreach(TakePlayer val in srcTakePlayerList)
            {
                TakePlayer item = new TakePlayer();
                TakePlayerHelper.Copy(item, val);
                dest.take_player_list.Add(item);
            }
            if(src.guild_name != "")
            {
                dest.guild_name = src.guild_name;
            }
        }
    }
}
