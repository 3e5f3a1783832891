/*
 * Copy and Merge helpers for the demon tower messages. The five request types carry no fields, so
 * their helpers are empty. MsgDemonTowerInfoResponse and MsgDemonTowerSkipFloorResponse have int
 * fields. Their Copy overwrites every field, while Merge takes a src value only when it is
 * non-zero, so a zero in src leaves dest's value in place.
 */
namespace game_common.net_msg
{
	public class MsgEnterDemonTowerWaitRequestHelper
	{
		public static void Copy(MsgEnterDemonTowerWaitRequest dest, MsgEnterDemonTowerWaitRequest src)
		{
		}

		public static void Merge(MsgEnterDemonTowerWaitRequest dest, MsgEnterDemonTowerWaitRequest src)
		{
		}
	}
}

namespace game_common.net_msg
{

	public class MsgFightDemonTowerRequestHelper
	{
		public static void Copy(MsgFightDemonTowerRequest dest, MsgFightDemonTowerRequest src)
		{
		}

		public static void Merge(MsgFightDemonTowerRequest dest, MsgFightDemonTowerRequest src)
		{
		}
	}
}

namespace game_common.net_msg
{

	public class MsgGetDemonTowerAwardRequestHelper
	{
		public static void Copy(MsgGetDemonTowerAwardRequest dest, MsgGetDemonTowerAwardRequest src)
		{
		}

		public static void Merge(MsgGetDemonTowerAwardRequest dest, MsgGetDemonTowerAwardRequest src)
		{
		}
	}
}

namespace game_common.net_msg
{

	public class MsgGetDemonTowerInfoRequestHelper
	{
		public static void Copy(MsgGetDemonTowerInfoRequest dest, MsgGetDemonTowerInfoRequest src)
		{
		}

		public static void Merge(MsgGetDemonTowerInfoRequest dest, MsgGetDemonTowerInfoRequest src)
		{
		}
	}
}

namespace game_common.net_msg
{

	public class MsgSkipDemonTowerInfoRequestHelper
	{
		public static void Copy(MsgSkipDemonTowerInfoRequest dest, MsgSkipDemonTowerInfoRequest src)
		{
		}

		public static void Merge(MsgSkipDemonTowerInfoRequest dest, MsgSkipDemonTowerInfoRequest src)
		{
		}
	}
}

namespace game_common.net_msg
{

	public class MsgDemonTowerInfoResponseHelper
	{
		/// <summary>
		/// Copies the six int fields one by one; extend is left untouched on dest.
		/// </summary>
		public static void Copy(MsgDemonTowerInfoResponse dest, MsgDemonTowerInfoResponse src)
		{
			dest.tower_num = src.tower_num;
			dest.state = src.state;
			dest.max_tower_num = src.max_tower_num;
			dest.fail_count = src.fail_count;
			dest.max_use_time = src.max_use_time;
			dest.buff_times = src.buff_times;
		}

		/// <summary>
		/// Each field is merged on its own. Example: dest {tower_num 4, fail_count 2} with src
		/// {tower_num 5, fail_count 0} gives {tower_num 5, fail_count 2}. Negative values are
		/// non-zero, so they are merged too.
		/// </summary>
		public static void Merge(MsgDemonTowerInfoResponse dest, MsgDemonTowerInfoResponse src)
		{
			if(src.tower_num != 0)
			{
				dest.tower_num = src.tower_num;
			}

			if(src.state != 0)
			{
				dest.state = src.state;
			}

			if(src.max_tower_num != 0)
			{
				dest.max_tower_num = src.max_tower_num;
			}

			if(src.fail_count != 0)
			{
				dest.fail_count = src.fail_count;
			}

			if(src.max_use_time != 0)
			{
				dest.max_use_time = src.max_use_time;
			}

			if(src.buff_times != 0)
			{
				dest.buff_times = src.buff_times;
			}
		}
	}
}

namespace game_common.net_msg
{

	public class MsgDemonTowerSkipFloorResponseHelper
	{
		public static void Copy(MsgDemonTowerSkipFloorResponse dest, MsgDemonTowerSkipFloorResponse src)
		{
			dest.skip_floor = src.skip_floor;
		}

		/// <summary>
		/// A src skip_floor of 0 leaves dest unchanged, so Merge cannot reset skip_floor to zero;
		/// Copy can.
		/// </summary>
		public static void Merge(MsgDemonTowerSkipFloorResponse dest, MsgDemonTowerSkipFloorResponse src)
		{
			if(src.skip_floor != 0)
			{
				dest.skip_floor = src.skip_floor;
			}
		}
	}
}
