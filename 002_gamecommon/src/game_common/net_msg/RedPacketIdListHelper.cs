/*
 * Copy and Merge behave identically: both clear dest.red_packet_id_list and append src's ids in
 * order, so an empty source list empties dest. Example: src [8, 9] onto dest [1] gives [8, 9].
 */
using System.Collections.Generic;

namespace game_common.net_msg
{
    public class RedPacketIdListHelper
    {
        public static void Copy(RedPacketIdList dest, RedPacketIdList src)
        {
            dest.red_packet_id_list.Clear();
            List<int> srcRedPacketIdList = src.red_packet_id_list;
            foreach(int val in srcRedPacketIdList)
            {
                dest.red_packet_id_list.Add(val);
            }
        }

        public static void Merge(RedPacketIdList dest, RedPacketIdList src)
        {
            dest.red_packet_id_list.Clear();
            List<int> srcRedPacketIdList = src.red_packet_id_list;
            foreach(int val in srcRedPacketIdList)
            {
                dest.red_packet_id_list.Add(val);
            }
        }
    }
}
