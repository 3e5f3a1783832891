/*
 * Encodes one world-rank entry: an unsigned player id, a nested head_show message and an int
 * value, as fields 1 to 3. Read takes field 2 inside a sub-item bracket so the nested Read stops
 * at its own length, and sends unknown field numbers to a Lua table in extend under MsgId. Write
 * emits head_show as a length-delimited sub-message between the two scalar fields.
 */
namespace game_common.net_msg
{
	using System;
	
	using global::System.ComponentModel;
	
	using global::ProtoBuf;
	
	[global::ProtoBuf.ProtoContract(Name = @"GuildWorldPlayerRankData")]
	[global::System.Serializable]
	public class GuildWorldPlayerRankData : global::ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend; 
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint player_id;


		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"head_show", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(default(ServiceMsgHeadShowBase))]
		public ServiceMsgHeadShowBase head_show;


		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int value;
        
		public GuildWorldPlayerRankData()
		{
			this.MsgId = 4054891869;
		}  
        
		public override void Read(ProtoReader reader)
		{
			// Only extend is reset; the other fields keep earlier values when absent from the
			// stream.
			extend = null;
			while (true)
			{
				int fieldNum = reader.ReadFieldHeader();
				if (fieldNum <= 0)
					break;
          
				global::ProtoBuf.SubItemToken token;
				XLua.LuaEnv luaEnv;
				switch (fieldNum)
				{
					case 1:
					    player_id = reader.ReadUInt32();
					    break;
					case 2:
					    // The token returned here must be passed to EndSubItem after
					    // head_show.Read, or the outer loop would resume at the wrong position.
					    token = ProtoReader.StartSubItem(reader);
					    // An instance that already exists is reused and read into, not replaced.
					    if (head_show == null)
						    head_show = new ServiceMsgHeadShowBase();
					    head_show.Read(reader);
					    ProtoReader.EndSubItem(token, reader);
					    break;
					case 3:
					    value = reader.ReadInt32();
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
			
			if(player_id != default(uint))
			{     
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(player_id, writer);
			}
            // StartSubItem makes room for the length, head_show writes its fields, and EndSubItem
            // records the byte count before value follows.
            if (head_show != null)
            {     
				global::ProtoBuf.SubItemToken token;
			    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			    token = ProtoWriter.StartSubItem(head_show, writer);
            	head_show.Write(writer);
				ProtoWriter.EndSubItem(token, writer);
            }
            // value = 0 is left out; a negative value such as -5 is sent as a ten-byte varint.
            if (value != default(int))
            {     
			    ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			    ProtoWriter.WriteInt32(value, writer);
            }
		}        
	}
	
}
