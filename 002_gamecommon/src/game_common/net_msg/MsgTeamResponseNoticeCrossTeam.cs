/*
 * Declares no protobuf members. Read and Write are empty, so neither reads nor writes any bytes,
 * and extend is never assigned here.
 */
using System;
using ProtoBuf.Net;
using ProtoBuf;
using XLua;			  
namespace game_common.net_msg{
	[Serializable, ProtoContract(Name = @"MsgTeamResponseNoticeCrossTeam")]
	public class MsgTeamResponseNoticeCrossTeam : ProtoBuf.Net.Msg 
	{
	public MsgTeamResponseNoticeCrossTeam (){ MsgId = (uint)3909901951;}
		public LuaTable extend = default(LuaTable);

		public override void Read (ProtoReader reader)
		{
			
		}

		public override void Write (ProtoWriter writer)
		{
		}
	} 
}
