/*
 * Copy overwrites dest.light_id unconditionally, while Merge overwrites it only when src.light_id
 * is nonzero: merging src 0 into dest 9 leaves 9.
 */
using global::System;
using global::System.Collections.Generic;
using global::ProtoBuf;
using global::XLua;

namespace game_common.net_msg
{
	public class MsgRequestTransferLightHelper
	{
		public static void Copy(MsgRequestTransferLight dest, MsgRequestTransferLight src)
		{
			dest.light_id = src.light_id;
		}
		
		public static void Merge(MsgRequestTransferLight dest, MsgRequestTransferLight src)
		{
			if (src.light_id != 0){
				dest.light_id = src.light_id;
			}
		}
	}
}
