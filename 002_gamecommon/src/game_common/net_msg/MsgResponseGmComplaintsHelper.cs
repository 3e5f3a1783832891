/*
 * Copy sets dest.result from src; Merge does so only when src.result is non-zero, so a src of 0
 * changes nothing.
 */
namespace game_common.net_msg
{

	public class MsgResponseGmComplaintsHelper
	{
		public static void Copy(MsgResponseGmComplaints dest, MsgResponseGmComplaints src)
		{
                dest.result = src.result;
		}
        
        public static void Merge(MsgResponseGmComplaints dest, MsgResponseGmComplaints src)
        {
            if (src.result != default(int) )
            {
                dest.result = src.result;
            }
        }
	}
}
