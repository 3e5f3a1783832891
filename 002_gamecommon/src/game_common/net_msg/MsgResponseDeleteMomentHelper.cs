/*
 * Copies the uid string between two messages; Merge leaves dest unchanged when src.uid is empty.
 */
namespace game_common.net_msg
{
	public class MsgResponseDeleteMomentHelper
	{
		public static void Copy(MsgResponseDeleteMoment dest,MsgResponseDeleteMoment src)
		{
			dest.uid = src.uid;
		}
		public static void Merge(MsgResponseDeleteMoment dest,MsgResponseDeleteMoment src)
		{
			if(src.uid != "")
			{
				dest.uid = src.uid;
			}
		}
	}
}
