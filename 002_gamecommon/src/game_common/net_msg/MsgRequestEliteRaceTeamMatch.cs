/*
 * Decodes and encodes a message carrying one integer, match_count, at tag 1. Unknown tags go to a
 * Lua table in extend, and Write skips a zero count.
 */
using System;
namespace game_common.net_msg
{
	[Serializable, ProtoBuf.ProtoContract(Name="MsgRequestEliteRaceTeamMatch")]
	public class MsgRequestEliteRaceTeamMatch : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
		[global::System.ComponentModel.DefaultValue(0), ProtoBuf.ProtoMember(1, IsRequired=false, DataFormat=ProtoBuf.DataFormat.TwosComplement, Name="match_count")]
		public int match_count;
		public MsgRequestEliteRaceTeamMatch()
		{
			this.MsgId = 2110368485u;
		}
		
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			// Resetting extend keeps extra fields from a previous decode of this instance out.
			// match_count itself keeps its prior value if tag 1 is absent.
			this.extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (num != 1)
				{
					XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
					if (this.extend == null)
					{
					    this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, num);
				}
				else
				{
					this.match_count = reader.ReadInt32();
				}
			}
		}
		
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			// Example: match_count 3 encodes as 08 03, while 0 produces no output at all.
			if (this.match_count != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.match_count, writer);
			}
		}
	}
}
