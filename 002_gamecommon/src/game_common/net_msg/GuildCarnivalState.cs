/*
 * Reads and writes a three-int record of id, num and is_take as protobuf fields 1 to 3. Read loops
 * over field headers, assigns the known fields, and routes any unknown field number into a lazily
 * created Lua table in extend keyed by MsgId. Write skips every field that is zero.
 */
namespace game_common.net_msg
{
	using System;
	
	using global::System.ComponentModel;
	
	using global::ProtoBuf;
	
	[global::ProtoBuf.ProtoContract(Name = @"GuildCarnivalState")]
	[global::System.Serializable]
	public class GuildCarnivalState : global::ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend; 
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int id;

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int num;

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"is_take", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int is_take;
        
		public GuildCarnivalState()
		{
			this.MsgId = 1800689562;
		}  
        
		public override void Read(ProtoReader reader)
		{
			// Cleared so unknown fields from an earlier Read of the same object do not linger; the
			// three ints are not reset.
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
					    id = reader.ReadInt32();
					    break;
					case 2:
					    num = reader.ReadInt32();
					    break;
					case 3:
					    is_take = reader.ReadInt32();
					    break;
					// Any field number other than 1–3 lands here; the first one creates the Lua
					// table and each is read into it, which keeps the reader aligned past data
					// that has no C# field.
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
			
			// Fields are written in ascending number order, each as a header then a varint.
			if(id != default(int))
			{     
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(id, writer);
			}
			if(num != default(int))
			{     
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(num, writer);
			}
			// is_take is an int on the wire; is_take = 1 is written as header byte 0x18 (field 3,
			// varint) followed by 0x01.
			if(is_take != default(int))
			{     
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(is_take, writer);
			}
		}        
	}
	
}
