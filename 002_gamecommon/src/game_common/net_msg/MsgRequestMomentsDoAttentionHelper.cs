/*
 * Copy overwrites attention_id and op_type. Merge takes each only when it is non-zero, so src (0,
 * 2) over dest (7, 1) gives (7, 2).
 */
using ProtoBuf;
using ProtoBuf.Net;


namespace game_common.net_msg
{
	public class MsgRequestMomentsDoAttentionHelper
	{
		public static void Copy(MsgRequestMomentsDoAttention dest, MsgRequestMomentsDoAttention src)
		{
			dest.attention_id = src.attention_id;
			dest.op_type = src.op_type;
		}	

		public static void Merge(MsgRequestMomentsDoAttention dest, MsgRequestMomentsDoAttention src)
		{
			if(src.attention_id != 0)
				dest.attention_id = src.attention_id;
			if(src.op_type != 0)
				dest.op_type = src.op_type;
		}	

	}
}
