/*
 * Reply with no fields: Read consumes nothing and Write emits nothing, so only the MsgId set in
 * its constructor identifies it.
 */
using System;
using ProtoBuf.Net;
using ProtoBuf;
using XLua;

namespace game_common.net_msg
{
	[Serializable, ProtoContract(Name = "MsgResponseResolveItem")]
	public class MsgResponseResolveItem : Msg
	{
		public MsgResponseResolveItem()
		{
			this.MsgId = 3355615460u;
		}

		public override void Read(ProtoReader reader)
		{
		}

		public override void Write(ProtoWriter writer)
		{
		}

		public LuaTable extend;
	}
}
