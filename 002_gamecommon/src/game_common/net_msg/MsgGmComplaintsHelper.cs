/*
 * Copy overwrites complaint_type, title and content from src. Merge copies each one only when
 * src's value differs from the default, so a zero type or an empty title in src leaves dest's
 * value in place.
 */
namespace game_common.net_msg
{

	public class MsgGmComplaintsHelper
	{
		public static void Copy(MsgGmComplaints dest, MsgGmComplaints src)
		{
                dest.complaint_type = src.complaint_type;
                dest.title = src.title;
                dest.content = src.content;
		}
        
        public static void Merge(MsgGmComplaints dest, MsgGmComplaints src)
        {
            if (src.complaint_type != default(int) )
            {
                dest.complaint_type = src.complaint_type;
            }
            if (src.title != "" )
            {
                dest.title = src.title;
            }
            if (src.content != "" )
            {
                dest.content = src.content;
            }
        }
	}
}
