/*
 * Decodes and encodes a boss-rank entry of rank, player id, player name and hurt, by hand through
 * ProtoReader and ProtoWriter. Read walks field headers until the reader reports the end, fills
 * the four known fields, and passes any other field number to LuaProtoUtility, which stores it in
 * the Lua table held in extend under this message's MsgId. Write emits only fields that differ
 * from their defaults, in field-number order.
 */
namespace game_common.net_msg
{
	using System;
	
	using global::System.ComponentModel;
	
	using global::ProtoBuf;
	
	[global::ProtoBuf.ProtoContract(Name = @"GuildBossRank")]
	[global::System.Serializable]
	public class GuildBossRank : global::ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Stays null unless Read meets a field number outside 1–4; the table is created on the
		/// first such field.
		/// </summary>
		public XLua.LuaTable extend; 
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int rank;

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int player_id;


		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"player_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(@"")]
		public string player_name = @"";


		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"hurt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int hurt;
        
		public GuildBossRank()
		{
			this.MsgId = 4268658666;
		}  
        
		public override void Read(ProtoReader reader)
		{
			// Only extend is reset here; rank, player_id, player_name and hurt are not, so a field
			// missing from the stream keeps the value the object already held.
			extend = null;
			while (true)
			{
				int fieldNum = reader.ReadFieldHeader();
				// ReadFieldHeader gives zero at the end of the message or of the enclosing
				// sub-item, which ends the loop.
				if (fieldNum <= 0)
					break;
          
				XLua.LuaEnv luaEnv;
				switch (fieldNum)
				{
					case 1:
					    rank = reader.ReadInt32();
					    break;
					case 2:
					    player_id = reader.ReadInt32();
					    break;
					case 3:
					    player_name = reader.ReadString();
					    break;
					case 4:
					    hurt = reader.ReadInt32();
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
			
			// A zero is skipped, so rank = 0 adds no bytes, and a reader decoding into a new
			// object still gets 0 from the field initializer.
			if(rank != default(int))
			{     
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				// Negative ints go out as two's-complement varints, so rank = -1 takes ten bytes
				// after the header.
				ProtoWriter.WriteInt32(rank, writer);
			}
			if(player_id != default(int))
			{     
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(player_id, writer);
			}
            
			if(player_name != @"")
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				ProtoWriter.WriteString(player_name, writer);
			}
			if(hurt != default(int))
			{     
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteInt32(hurt, writer);
			}
		}        
	}
	
}
