/*
 * Encodes one storage cell: cell id, item id, a raw equip_data byte array and quality, as protobuf
 * fields 1 to 4. Read assigns known fields as their headers appear and routes unknown field
 * numbers into a Lua table in extend keyed by MsgId. Write sends the ints only when non-zero and
 * the byte array only when non-null.
 */
namespace game_common.net_msg
{
	using System;
	
	using global::System.ComponentModel;
	
	using global::ProtoBuf;
	
	[global::ProtoBuf.ProtoContract(Name = @"GuildStoreCell")]
	[global::System.Serializable]
	public class GuildStoreCell : global::ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend; 
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"cell_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int cell_id;

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int item_id;

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"equip_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(default(byte[]))]
		public byte[] equip_data;

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int quality;
        
		public GuildStoreCell()
		{
			this.MsgId = 2101445442;
		}  
        
		public override void Read(ProtoReader reader)
		{
			// Only extend is reset; cell_id, item_id, equip_data and quality keep prior values
			// when their field is missing.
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
					    cell_id = reader.ReadInt32();
					    break;
					case 2:
					    item_id = reader.ReadInt32();
					    break;
					case 3:
					    // Replaces the earlier reference with the bytes of this field; a repeated
					    // field 3 keeps only the last one.
					    equip_data = reader.ReadBytes();
					    break;
					case 4:
					    quality = reader.ReadInt32();
					    break;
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
			
			if(cell_id != default(int))
			{     
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(cell_id, writer);
			}
			if(item_id != default(int))
			{     
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(item_id, writer);
			}
			// Presence depends on null, not length, so an empty array is still written as a header
			// followed by a zero length.
			if(equip_data != null)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				ProtoWriter.WriteBytes(equip_data, writer);
			}
			// quality = 0 is left out, matching the int default a reader starts with.
			if(quality != default(int))
			{     
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteInt32(quality, writer);
			}
		}        
	}
	
}
