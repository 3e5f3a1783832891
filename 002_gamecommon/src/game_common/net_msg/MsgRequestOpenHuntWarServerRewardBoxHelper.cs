/*
 * Copy always overwrites inter_uid. Merge overwrites it only for a non-zero source, so src 0
 * merged over dest 42 keeps 42.
 */
using XLua;

namespace game_common.net_msg
{
	/// <summary>
	/// 请求打开宝箱
	/// sender:game recver:center
	/// </summary>
	public class MsgRequestOpenHuntWarServerRewardBoxHelper
	{
		public static void Copy(MsgRequestOpenHuntWarServerRewardBox dest, MsgRequestOpenHuntWarServerRewardBox src)
		{
			dest.inter_uid = src.inter_uid;
		}
		
		public static void Merge(MsgRequestOpenHuntWarServerRewardBox dest, MsgRequestOpenHuntWarServerRewardBox src)
		{
			if(src.inter_uid != 0)
				dest.inter_uid = src.inter_uid;
		}
	}
}
