/*
 * Copy overwrites is_examine and str_icon. Merge takes is_examine only when it is non-zero and
 * str_icon only when it is non-empty, keeping dest's values otherwise.
 */
using ProtoBuf;
using ProtoBuf.Net;


namespace game_common.net_msg
{
	public class MsgRequestSetMomentPlayerIconHelper
	{
		public static void Copy(MsgRequestSetMomentPlayerIcon dest, MsgRequestSetMomentPlayerIcon src)
		{
			dest.is_examine = src.is_examine;
			dest.str_icon = src.str_icon;
		}	

		public static void Merge(MsgRequestSetMomentPlayerIcon dest, MsgRequestSetMomentPlayerIcon src)
		{
			if(src.is_examine != 0)
				dest.is_examine = src.is_examine;
			if(src.str_icon != "")
				dest.str_icon = src.str_icon;
		}	

	}
}
