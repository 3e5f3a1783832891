/*
 * Copy and Merge helpers for the desert info messages. MsgReqDesertInfo has no fields, so its
 * helpers are empty. For MsgDesertInfo, Merge takes times only when src.times is non-zero.
 */
namespace game_common.net_msg
{
	public class MsgReqDesertInfoHelper
	{
		public static void Copy(MsgReqDesertInfo dest, MsgReqDesertInfo src)
		{
		}

		public static void Merge(MsgReqDesertInfo dest, MsgReqDesertInfo src)
		{
		}
	}
}

namespace game_common.net_msg
{

	public class MsgDesertInfoHelper
	{
		public static void Copy(MsgDesertInfo dest, MsgDesertInfo src)
		{
			dest.times = src.times;
		}

		public static void Merge(MsgDesertInfo dest, MsgDesertInfo src)
		{
			if(src.times != 0)
			{
				dest.times = src.times;
			}
		}
	}
}
