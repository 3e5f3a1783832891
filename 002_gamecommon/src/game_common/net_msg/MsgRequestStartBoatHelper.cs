/*
 * Both Copy and Merge have empty bodies, so calling either leaves dest unchanged.
 */
using UnityEngine;
using XLua;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
	public class MsgRequestStartBoatHelper
	{
		public static void Copy(MsgRequestStartBoat dest, MsgRequestStartBoat src)
		{
		}
		
		public static void Merge(MsgRequestStartBoat dest, MsgRequestStartBoat src)
		{

		}
	}
}
