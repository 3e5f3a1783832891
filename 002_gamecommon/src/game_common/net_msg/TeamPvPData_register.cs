/*
 * Registers PlayerPvPData with MsgFactory under the same id its constructor sets as MsgId.
 */
using ProtoBuf;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg
{
    public class TeamPvPData_register
	{
		public static void Register()
		{
			MsgFactory.RegCreator<PlayerPvPData>(3797163656);
		}
	}
}
