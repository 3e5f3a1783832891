/*
 * Decodes and encodes a message with one integer at tag 1, sending any other tag into a lazily
 * built Lua table in extend.
 */
using System;
namespace game_common.net_msg
{
	[Serializable, ProtoBuf.ProtoContract(Name="MsgRequestEliteRaceTeamLeaderSetList")]
	public class MsgRequestEliteRaceTeamLeaderSetList : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
		[global::System.ComponentModel.DefaultValue(0), ProtoBuf.ProtoMember(1, IsRequired=false, DataFormat=ProtoBuf.DataFormat.TwosComplement, Name="need_show_error")]
		public int need_show_error;
		public MsgRequestEliteRaceTeamLeaderSetList()
		{
			this.MsgId = 89346056u;
		}
		
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				// Any tag other than 1 lands here, and the table is built once per Read. A
				// repeated tag 1 simply overwrites need_show_error with the last value read.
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
					this.need_show_error = reader.ReadInt32();
				}
			}
		}
		
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			// Zero is left off the wire, so need_show_error 0 encodes as zero bytes, while 1
			// encodes as 08 01.
			if (this.need_show_error != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.need_show_error, writer);
			}
		}
	}
}
