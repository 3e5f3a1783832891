/*
 * Copies WishRecord fields between instances. Copy assigns all nine fields outright, while Merge
 * assigns each one only where the source value is non-zero, so a partial update cannot reset a
 * value to zero.
 */
using ProtoBuf;
namespace game_common.net_msg
{
	public class WishRecordHelper
	{
		public static void Copy(WishRecord dest, WishRecord src)
		{
			dest.state = src.state;
			dest.growth_value = src.growth_value;
			dest.wish_num = src.wish_num;
			dest.add_wish_num = src.add_wish_num;
			dest.buy_wish_num = src.buy_wish_num;
			dest.notice_lover_num = src.notice_lover_num;
			dest.pop_up_num = src.pop_up_num;
			dest.tree_level = src.tree_level;
			dest.gather_num = src.gather_num;
		}
		public static void Merge(WishRecord dest, WishRecord src)
		{
			// state is compared against a signed zero and the rest against 0u, matching an int
			// state and unsigned counters; src.tree_level 0 with dest.tree_level 3 leaves 3.
			if (src.state != 0)
			{
				dest.state = src.state;
			}
			if (src.growth_value != 0u)
			{
				dest.growth_value = src.growth_value;
			}
			if (src.wish_num != 0u)
			{
				dest.wish_num = src.wish_num;
			}
			if (src.add_wish_num != 0u)
			{
				dest.add_wish_num = src.add_wish_num;
			}
			if (src.buy_wish_num != 0u)
			{
				dest.buy_wish_num = src.buy_wish_num;
			}
			if (src.notice_lover_num != 0u)
			{
				dest.notice_lover_num = src.notice_lover_num;
			}
			if (src.pop_up_num != 0u)
			{
				dest.pop_up_num = src.pop_up_num;
			}
			if (src.tree_level != 0u)
			{
				dest.tree_level = src.tree_level;
			}
			if (src.gather_num != 0u)
			{
				dest.gather_num = src.gather_num;
			}
		}
	}
}
