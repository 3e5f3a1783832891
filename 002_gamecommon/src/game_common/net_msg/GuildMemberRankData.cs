/*
 * Carries one member's ranking entry: an unsigned player id, an int value and a nested head_show
 * message. Read fills fields 1 and 2 directly, decodes field 3 inside a sub-item bracket into a
 * ServiceMsgHeadShowBase, and sends other field numbers to a Lua table in extend. Write mirrors
 * this, emitting head_show as a length-delimited sub-message only when it is non-null.
 */
namespace game_common.net_msg
{
	using System;
	
	using global::System.ComponentModel;
	
	using global::ProtoBuf;
	
	[global::ProtoBuf.ProtoContract(Name = @"GuildMemberRankData")]
	[global::System.Serializable]
	public class GuildMemberRankData : global::ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend; 
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint player_id;

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int value;


		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"head_show", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(default(ServiceMsgHeadShowBase))]
		public ServiceMsgHeadShowBase head_show;
        
		public GuildMemberRankData()
		{
			this.MsgId = 779862633;
		}  
        
		public override void Read(ProtoReader reader)
		{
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
					    // Read as unsigned, so an id such as 3000000000, above int.MaxValue, keeps
					    // its value.
					    player_id = reader.ReadUInt32();
					    break;
					case 2:
					    value = reader.ReadInt32();
					    break;
					case 3:
					    // StartSubItem bounds the reader to the nested length, so head_show.Read
					    // stops at its own end; EndSubItem must follow to return to the outer
					    // message.
					    token = ProtoReader.StartSubItem(reader);
					    // An existing instance is reused and read into, so a repeated field 3 goes
					    // into the same object rather than a new one.
					    if (head_show == null)
						    head_show = new ServiceMsgHeadShowBase();
					    head_show.Read(reader);
					    ProtoReader.EndSubItem(token, reader);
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
            if (value != default(int))
            {     
			    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			    ProtoWriter.WriteInt32(value, writer);
            }
            if (head_show != null)
            {     
				global::ProtoBuf.SubItemToken token;
			    // StartSubItem makes room for the length prefix, head_show writes its body, and
			    // EndSubItem fills in the byte count.
			    ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			    token = ProtoWriter.StartSubItem(head_show, writer);
            	head_show.Write(writer);
				ProtoWriter.EndSubItem(token, writer);
            }
		}        
	}
	
}
