/*
 * Decodes and encodes a message of three integers through protobuf-net's reader and writer. Read
 * loops over field headers until the reader returns zero at the end of the message. It stores tags
 * 1 to 3 in the fields and passes any other tag to a Lua table kept in extend. Write emits each
 * integer only when it is nonzero.
 */
using System;
namespace game_common.net_msg
{
	[Serializable, ProtoBuf.ProtoContract(Name="MsgBroadcastGuildEliteRaceFightInfo")]
	public class MsgBroadcastGuildEliteRaceFightInfo : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
		[global::System.ComponentModel.DefaultValue(0), ProtoBuf.ProtoMember(1, IsRequired=false, DataFormat=ProtoBuf.DataFormat.TwosComplement, Name="fight_remain_time")]
		public int fight_remain_time;
		
		[global::System.ComponentModel.DefaultValue(0), ProtoBuf.ProtoMember(2, IsRequired=false, DataFormat=ProtoBuf.DataFormat.TwosComplement, Name="state")]
		public int state;
		
		[global::System.ComponentModel.DefaultValue(0), ProtoBuf.ProtoMember(3, IsRequired=false, DataFormat=ProtoBuf.DataFormat.TwosComplement, Name="fight_count")]
		public int fight_count;
		public MsgBroadcastGuildEliteRaceFightInfo()
		{
			this.MsgId = 2913006622u;
		}
		
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			// Clearing extend keeps unknown fields of an earlier decode out of this one. The
			// integer fields are not reset, so a tag missing from the input keeps its prior value.
			this.extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
					this.fight_remain_time = reader.ReadInt32();
					break;
				case 2:
					this.state = reader.ReadInt32();
					break;
				case 3:
					this.fight_count = reader.ReadInt32();
					break;
				default:
				{
					// An unknown tag is read into Lua rather than skipped. The table is created
					// only on the first such tag, so extend stays null when every tag is known.
					XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
					if (this.extend == null)
					{
					    this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, num);
					break;
				}
				}
			}
		}
		
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			// Zero is never written, which matches the DefaultValue(0) a reader falls back to.
			// Example: fight_remain_time 30 gives header byte 08 (field 1 shifted left by 3,
			// varint type 0) and then 1E; a negative value takes ten bytes.
			if (this.fight_remain_time != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.fight_remain_time, writer);
			}
			if (this.state != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.state, writer);
			}
			if (this.fight_count != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.fight_count, writer);
			}
		}
	}
}
