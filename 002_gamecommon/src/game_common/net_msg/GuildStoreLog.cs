/*
 * Reads and writes a store log record of eight fields: op, name, place, cell_id, item_id,
 * player_id, op_time and equip_data. Read loops over field headers, assigning each known field by
 * number and storing unknown numbers in a Lua table in extend keyed by MsgId. Write emits the
 * fields in number order and skips ints at zero, the name when empty and equip_data when null.
 * Fields 6 and 7 are unsigned and use the unsigned reader and writer calls.
 */
namespace game_common.net_msg
{
	using System;
	
	using global::System.ComponentModel;
	
	using global::ProtoBuf;
	
	[global::ProtoBuf.ProtoContract(Name = @"GuildStoreLog")]
	[global::System.Serializable]
	public class GuildStoreLog : global::ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend; 
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"op", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int op;


		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(@"")]
		public string name = @"";


		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"place", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int place;


		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"cell_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int cell_id;


		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int item_id;


		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint player_id;


		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"op_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint op_time;


		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"equip_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(default(byte[]))]
		public byte[] equip_data;
        
		public GuildStoreLog()
		{
			this.MsgId = 790033914;
		}  
        
		public override void Read(ProtoReader reader)
		{
			// Reset so unknown fields from a previous Read do not carry over; the eight typed
			// fields keep old values when their field is missing.
			extend = null;
			while (true)
			{
				int fieldNum = reader.ReadFieldHeader();
				if (fieldNum <= 0)
					break;
          
				XLua.LuaEnv luaEnv;
				switch (fieldNum)
				{
					case 1:
					    op = reader.ReadInt32();
					    break;
					case 2:
					    // A zero-length string on the wire sets name to "".
					    name = reader.ReadString();
					    break;
					case 3:
					    place = reader.ReadInt32();
					    break;
					case 4:
					    cell_id = reader.ReadInt32();
					    break;
					case 5:
					    item_id = reader.ReadInt32();
					    break;
					case 6:
					    player_id = reader.ReadUInt32();
					    break;
					case 7:
					    op_time = reader.ReadUInt32();
					    break;
					case 8:
					    equip_data = reader.ReadBytes();
					    break;
					// Field numbers above 8 or otherwise unmatched come here; the Lua table is
					// created on the first one and then reused.
					default:
					    luaEnv = LuaManager.Instance.LuaEnv;
					    if (extend == null)
						extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
					    LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend,
						    MsgId, fieldNum);
					    break;
				}
			}
		}
        
		public override void Write(ProtoWriter writer)
		{
			
			if(op != default(int))
			{     
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(op, writer);
			}
            
			// An empty name is skipped, so a reader keeps its own initial "" and gets the same
			// result.
			if(name != @"")
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(name, writer);
			}
			if(place != default(int))
			{     
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(place, writer);
			}
			if(cell_id != default(int))
			{     
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteInt32(cell_id, writer);
			}
			if(item_id != default(int))
			{     
				ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
				ProtoWriter.WriteInt32(item_id, writer);
			}
			// player_id = 0 is not sent; a nonzero id such as 3000000000 is written as a five-byte
			// varint.
			if(player_id != default(uint))
			{     
				ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(player_id, writer);
			}
			if(op_time != default(uint))
			{     
				ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(op_time, writer);
			}
			// A non-null but empty array is still written, as a field-8 header and a zero length.
			if(equip_data != null)
			{
				ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
				ProtoWriter.WriteBytes(equip_data, writer);
			}
		}        
	}
	
}
