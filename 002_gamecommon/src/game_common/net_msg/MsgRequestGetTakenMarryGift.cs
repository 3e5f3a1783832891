/*
 * Declares a request message with no fields of its own. Read consumes nothing, Write writes
 * nothing, and the constructor only sets MsgId.
 */
using UnityEngine;
using System;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg
{
	[Serializable, ProtoContract(Name = @"MsgRequestGetTakenMarryGift")]
	public class MsgRequestGetTakenMarryGift : ProtoBuf.Net.Msg
	{

		public LuaTable extend;

		public MsgRequestGetTakenMarryGift()
		{
			MsgId=1842965295;
		}


		public override  void  Read (ProtoBuf.ProtoReader reader)
		{


		}

		public override  void  Write (ProtoBuf.ProtoWriter writer)
		{


		}
	}
}
