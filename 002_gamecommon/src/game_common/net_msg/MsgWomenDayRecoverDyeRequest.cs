/*
 * Declares a message with no payload fields; only the MsgId set in the constructor identifies it,
 * and Read and Write do nothing with the stream.
 */
using System;
using ProtoBuf;
using XLua;
namespace game_common.net_msg
{
	[Serializable, ProtoContract(Name = "MsgWomenDayRecoverDyeRequest")]
	public class MsgWomenDayRecoverDyeRequest : ProtoBuf.Net.Msg
	{
		public LuaTable extend;
		public MsgWomenDayRecoverDyeRequest()
		{
			this.MsgId = 344111629u;
		}
		public override void Read(ProtoReader reader)
		{
		}
		public override void Write(ProtoWriter writer)
		{
		}
	}
}
