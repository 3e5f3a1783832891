/*
 * Declares a message with no payload fields; only the MsgId set in the constructor tells it apart,
 * and Read and Write leave the stream as it is.
 */
using System;
using ProtoBuf;
using XLua;
namespace game_common.net_msg
{
	[Serializable, ProtoContract(Name = "MsgReqWorldBossInfo")]
	public class MsgReqWorldBossInfo : ProtoBuf.Net.Msg
	{
		public LuaTable extend;
		public MsgReqWorldBossInfo()
		{
			this.MsgId = 1450538866u;
		}
		public override void Read(ProtoReader reader)
		{
		}
		public override void Write(ProtoWriter writer)
		{
		}
	}
}
