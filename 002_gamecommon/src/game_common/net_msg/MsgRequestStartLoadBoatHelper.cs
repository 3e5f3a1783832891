/*
 * Copy and Merge are both empty, so neither one changes dest.
 */
using UnityEngine;
using XLua;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
	public class MsgRequestStartLoadBoatHelper
	{
		public static void Copy(MsgRequestStartLoadBoat dest, MsgRequestStartLoadBoat src)
		{
		}
		
		public static void Merge(MsgRequestStartLoadBoat dest, MsgRequestStartLoadBoat src)
		{

		}
	}
}
