/*
 * Both Copy and Merge do nothing, since the message declares no fields to transfer.
 */
using ProtoBuf;
namespace game_common.net_msg
{
	public class MsgWomenDayRecoverDyeRequestHelper
	{
		public static void Copy(MsgWomenDayRecoverDyeRequest dest, MsgWomenDayRecoverDyeRequest src)
		{
		}
		public static void Merge(MsgWomenDayRecoverDyeRequest dest, MsgWomenDayRecoverDyeRequest src)
		{
		}
	}
}
