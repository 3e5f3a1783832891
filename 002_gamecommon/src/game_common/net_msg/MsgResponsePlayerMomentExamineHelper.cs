/*
 * Copy overwrites str_icon. Merge copies it only when src.str_icon is non-empty, so an empty value
 * never clears dest's icon.
 */
using ProtoBuf;
using ProtoBuf.Net;


namespace game_common.net_msg
{
	public class MsgResponsePlayerMomentExamineHelper
	{
		public static void Copy(MsgResponsePlayerMomentExamine dest, MsgResponsePlayerMomentExamine src)
		{
			dest.str_icon = src.str_icon;
		}	

		public static void Merge(MsgResponsePlayerMomentExamine dest, MsgResponsePlayerMomentExamine src)
		{
			if(src.str_icon != "")
				dest.str_icon = src.str_icon;
		}	

	}
}
