/*
 * Copies or merges the red_packet_show part of MsgNoticeRedPacket, delegating the nested fields to
 * RedPacketShowHelper. Copy turns a null source into a null destination, while Merge leaves the
 * destination untouched when the source is null.
 */
namespace game_common.net_msg
{
    public class MsgNoticeRedPacketHelper
    {
        public static void Copy(MsgNoticeRedPacket dest, MsgNoticeRedPacket src)
        {
            if(src.red_packet_show == null)
            {
                dest.red_packet_show = null;
                return;
            }
            // An existing destination object is filled in place, and dest is never set to the
            // source's instance.
            if(dest.red_packet_show == null)
            {
                dest.red_packet_show = new RedPacketShow();
            }
            RedPacketShowHelper.Copy(dest.red_packet_show, src.red_packet_show);
        }

        public static void Merge(MsgNoticeRedPacket dest, MsgNoticeRedPacket src)
        {
            if(src.red_packet_show != null)
            {
                if(dest.red_packet_show == null)
                {
                    dest.red_packet_show = new RedPacketShow();
                }
                RedPacketShowHelper.Merge(dest.red_packet_show, src.red_packet_show);
            }
        }
    }
}
