/*
 * Copy assigns both light_id and result, while Merge assigns each only when the src value is
 * nonzero; for example, dest {4, 1} merged with src {0, 2} becomes {4, 2}.
 */
using global::System;
using global::System.Collections.Generic;
using global::ProtoBuf;
using global::XLua;

namespace game_common.net_msg
{
	public class MsgResponseTransferLightHelper
	{
		public static void Copy(MsgResponseTransferLight dest, MsgResponseTransferLight src)
		{
			dest.light_id = src.light_id;
			dest.result = src.result;
		}
		
		public static void Merge(MsgResponseTransferLight dest, MsgResponseTransferLight src)
		{
			if (src.light_id != 0){
				dest.light_id = src.light_id;
			}
			if (src.result != 0){
				dest.result = src.result;
			}
		}
	}
}
