/*
 * Copy and Merge both have empty bodies and leave dest as it was.
 */
using game_common.net_msg;

namespace game_common.net_msg
{
	public class MsgRequestCommonActivitysHelper
	{
		public static void Copy(MsgRequestCommonActivitys dest, MsgRequestCommonActivitys src)
		{
		}
		public static void Merge(MsgRequestCommonActivitys dest, MsgRequestCommonActivitys src)
		{
		}
	}
}
