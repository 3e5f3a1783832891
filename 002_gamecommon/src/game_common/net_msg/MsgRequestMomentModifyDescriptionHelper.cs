/*
 * Copy overwrites str_des. Merge copies it only when it is non-empty, so an empty description in
 * src cannot clear dest's.
 */
using ProtoBuf;
using ProtoBuf.Net;


namespace game_common.net_msg
{
	public class MsgRequestMomentModifyDescriptionHelper
	{
		public static void Copy(MsgRequestMomentModifyDescription dest, MsgRequestMomentModifyDescription src)
		{
			dest.str_des = src.str_des;
		}	

		public static void Merge(MsgRequestMomentModifyDescription dest, MsgRequestMomentModifyDescription src)
		{
			if(src.str_des != "")
				dest.str_des = src.str_des;
		}	

	}
}
