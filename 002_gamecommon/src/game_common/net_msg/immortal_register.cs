/*
 * Registers a creator for each of the two message types under its numeric id.
 */
using ProtoBuf;
namespace game_common.net_msg
{
public class Immortal_register
{
	public static void Register()
	{
		MsgFactory.RegCreator<ImmortalTrans>(2869608119);
		MsgFactory.RegCreator<ImmortalRecord>(2067422511);
	}
}
}
