/*
 * Copy assigns both fields outright, while Merge takes only non-zero source values: with dest.uid
 * 5 and src.uid 0, Copy gives 0 but Merge keeps 5.
 */
using ProtoBuf;
namespace game_common.net_msg
{
	public class MsgEnterWomenDayFightRequestHelper
	{
		public static void Copy(MsgEnterWomenDayFightRequest dest, MsgEnterWomenDayFightRequest src)
		{
			dest.dungon_id = src.dungon_id;
			dest.uid = src.uid;
		}
		public static void Merge(MsgEnterWomenDayFightRequest dest, MsgEnterWomenDayFightRequest src)
		{
			if (src.dungon_id != 0)
			{
				dest.dungon_id = src.dungon_id;
			}
			if (src.uid != 0u)
			{
				dest.uid = src.uid;
			}
		}
	}
}
