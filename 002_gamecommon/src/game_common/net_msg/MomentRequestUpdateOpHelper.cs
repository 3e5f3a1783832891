/*
 * Copies or merges the two fields of a MomentRequestUpdateOp: Copy overwrites both of them, while
 * Merge takes only the source values that are non-zero.
 */
using ProtoBuf;
using ProtoBuf.Net;


namespace game_common.net_msg
{
	public class MomentRequestUpdateOpHelper
	{
		public static void Copy(MomentRequestUpdateOp dest, MomentRequestUpdateOp src)
		{
			dest.op_type = src.op_type;
			dest.op_time = src.op_time;
		}	

		public static void Merge(MomentRequestUpdateOp dest, MomentRequestUpdateOp src)
		{
			if(src.op_type != 0)
				dest.op_type = src.op_type;
			if(src.op_time != 0)
				dest.op_time = src.op_time;
		}	

	}
}
