/*
 * Registers both error message types with MsgFactory, using the ids their constructors assign to
 * MsgId.
 */
using ProtoBuf;
using ProtoBuf.Net;
using XLua;


namespace game_common.net_msg{
public class Error_register
{
	public static void Register(){
		MsgFactory.RegCreator<MsgErrorInfo>(579984530);
		MsgFactory.RegCreator<MsgClientErrorInfo>(1384387210);
	}
}
}
