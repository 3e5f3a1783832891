/*
 * Pairs numeric message ids with message types through MsgFactory.RegCreator, and defines the
 * hand-written protobuf encoding of the guild manor messages. For the types defined here, the id
 * passed to RegCreator equals the MsgId their constructors set, so the two must change together.
 * GameInterManorGuild carries twelve scalar fields describing one guild entry.
 * MsgResponseInterGuildManorShow decodes a repeated list of those entries as nested sub-messages,
 * running each entry's Read inside its own length limit. MsgRequestInterManorOrder sends three
 * scalars, while the show request and the order response carry no fields; each decoding Read
 * routes unknown field numbers into a lazily created Lua table in extend.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::ProtoBuf;
using System.Collections.Generic;

namespace game_common.net_msg
{
	#region MessageRegistry
	public class InterGuildManorGameMsg_register 
    {
		/// <summary>
		/// Each id here must stay equal to the MsgId that the matching type sets in its
		/// constructor; for example, GameInterManorGuild uses 787226157 in both places.
		/// </summary>
		public static void Register() 
		{
			MsgFactory.RegCreator<GameInterManorGuild>(787226157);
			MsgFactory.RegCreator<MsgRequestInterGuildManorShow>(3482516967);
			MsgFactory.RegCreator<MsgResponseInterGuildManorShow>(1694864373);
			MsgFactory.RegCreator<MsgRequestInterManorOrder>(2307216501);
			MsgFactory.RegCreator<MsgResponseInterManorOrder>(1860976221);
			MsgFactory.RegCreator<InterManorFight>(280147237);
			MsgFactory.RegCreator<MsgRequestFightShow>(2211783469);
			MsgFactory.RegCreator<MsgResponseFightShow>(1235391997);
		}
	}

	#endregion
	#region Messages
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GameInterManorGuild")]
	public class GameInterManorGuild : global::ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Collects fields whose numbers fall outside 1 to 12, as a Lua table. It is null when none
		/// arrived, and Write does not emit its contents.
		/// </summary>
		public XLua.LuaTable extend;
	    public GameInterManorGuild()
		{
			// Set on construction so that an instance built for a list entry also carries its type
			// id.
			MsgId = 787226157;
		}
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			// Cleared so that a reused instance does not keep unknown fields from an earlier
			// decode.
			extend = null;
			while (reader.ReadFieldHeader() > 0)
			{
				// Field numbers 1 to 12 map one-to-one onto the public fields below. Strings use
				// ReadString, master_id and combat use unsigned varints, and the rest use signed
				// int32 varints.
				switch (reader.FieldNumber)
				{
					case 1:
						this.server_id = reader.ReadInt32();
						break;
					case 2:
						this.guild_name = reader.ReadString();
						break;
					case 3:
						this.master_id = reader.ReadUInt32();
						break;
					case 4:
						this.master_name = reader.ReadString();
						break;
					case 5:
						this.combat = reader.ReadUInt32();
						break;
					case 6:
						this.guild_level = reader.ReadInt32();
						break;
					case 7:
						this.score = reader.ReadInt32();
						break;
					case 8:
						this.order_guild_name = reader.ReadString();
						break;
					case 9:
						this.order_score = reader.ReadInt32();
						break;
					case 10:
						this.be_order_guild_name = reader.ReadString();
						break;
					case 11:
						this.be_order_score = reader.ReadInt32();
						break;
					case 12:
						this.is_have_right = reader.ReadInt32();
						break;
					// Any other number is read into extend. The table is created on the first such
					// field and shared by the later ones in the same payload.
					default:
						XLua.LuaEnv xlua_env = LuaManager.Instance.LuaEnv;
						if(extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable( xlua_env.L, xlua_env.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(xlua_env.L, reader, xlua_env.translator, extend, MsgId,  reader.FieldNumber);
						break;
				}
			}
		}

		/// <summary>
		/// Fields are written in ascending number order, each only when it differs from its
		/// default: 0 for numbers and "" for strings. A guild with score 0 and an empty
		/// order_guild_name sends neither field 7 nor field 8, and the reader leaves both at their
		/// initial defaults.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if(this.server_id != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.server_id, writer);
			}
			// Strings are length-delimited, so they use the String wire type, while the numeric
			// fields use Variant.
			if(this.guild_name != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(this.guild_name, writer);
			}
			if(this.master_id != default(uint))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(this.master_id, writer);
			}
			if(this.master_name != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(this.master_name, writer);
			}
			if(this.combat != default(uint))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(this.combat, writer);
			}
			if(this.guild_level != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.guild_level, writer);
			}
			if(this.score != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.score, writer);
			}
			if(this.order_guild_name != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(this.order_guild_name, writer);
			}
			if(this.order_score != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.order_score, writer);
			}
			if(this.be_order_guild_name != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(this.be_order_guild_name, writer);
			}
			if(this.be_order_score != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.be_order_score, writer);
			}
			if(this.is_have_right != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.is_have_right, writer);
			}
		}
		/// <summary>
		/// The number in each ProtoMember attribute must match the case label in Read and the
		/// header in Write. TwosComplement means a plain varint.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"server_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int server_id;

		/// <summary>
		/// Initialized to "" so that an untouched instance agrees with both the DefaultValue
		/// attribute and Write's test against "".
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string guild_name = "";

		/// <summary>
		/// Declared uint, so Read uses ReadUInt32 and Write uses WriteUInt32 for field 3. Changing
		/// the type means changing both calls.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"master_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint master_id;

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"master_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string master_name = "";

		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"combat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint combat;

		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"guild_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int guild_level;

		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int score;

		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"order_guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string order_guild_name = "";

		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"order_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int order_score;

		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"be_order_guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string be_order_guild_name = "";

		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"be_order_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int be_order_score;

		/// <summary>
		/// The last field number handled by Read; any number above 12 goes to extend.
		/// </summary>
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"is_have_right", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int is_have_right;
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestInterGuildManorShow")]
	public class MsgRequestInterGuildManorShow : global::ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
		public MsgRequestInterGuildManorShow()
		{
			MsgId = 3482516967;
		}
		/// <summary>
		/// The request has no fields: Read consumes nothing and Write writes an empty body.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
		}

		public override void Write(ProtoBuf.ProtoWriter writer)
		{
		}
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseInterGuildManorShow")]
	public class MsgResponseInterGuildManorShow : global::ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
	    public MsgResponseInterGuildManorShow()
		{
			MsgId = 1694864373;
		}
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			while (reader.ReadFieldHeader() > 0)
			{
				switch (reader.FieldNumber)
				{
					// Field 1 is the repeated guild entry. The list is cleared once and then
					// filled while consecutive headers keep repeating field 1.
					case 1:
						var __key_1 = reader.FieldNumber;
						this.guild_list.Clear();
						do
						{
							// The sub-item limits the nested GameInterManorGuild.Read to the
							// entry's bytes. Otherwise its loop would run on into the following
							// entries.
							var __span_1 = ProtoBuf.ProtoReader.StartSubItem(reader);
							game_common.net_msg.GameInterManorGuild ktemp = new game_common.net_msg.GameInterManorGuild();
							ktemp.Read(reader);
							this.guild_list.Add(ktemp);
							ProtoBuf.ProtoReader.EndSubItem(__span_1, reader);
						} while (reader.TryReadFieldHeader(__key_1));
						break;
					default:
						XLua.LuaEnv xlua_env = LuaManager.Instance.LuaEnv;
						if(extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable( xlua_env.L, xlua_env.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(xlua_env.L, reader, xlua_env.translator, extend, MsgId,  reader.FieldNumber);
						break;
				}
			}
		}

		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			// Each guild is written under its own field-1 header as a length-delimited sub-item.
			// An empty list produces an empty message.
			if (this.guild_list != null)
			{
				foreach (game_common.net_msg.GameInterManorGuild i in this.guild_list)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
					var __span_write_guild_list = ProtoBuf.ProtoWriter.StartSubItem(i, writer);
					i.Write(writer);
					ProtoBuf.ProtoWriter.EndSubItem(__span_write_guild_list, writer);
				}
			}
		}
		/// <summary>
		/// Starts as an empty list, so Read can clear it and add to it without a null check.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"guild_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<game_common.net_msg.GameInterManorGuild> guild_list = new global::System.Collections.Generic.List<game_common.net_msg.GameInterManorGuild>();
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestInterManorOrder")]
	public class MsgRequestInterManorOrder : global::ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
	    public MsgRequestInterManorOrder()
		{
			MsgId = 2307216501;
		}
		/// <summary>
		/// Decodes three fields, numbered the same as the matching fields in GameInterManorGuild.
		/// Any other number goes to extend.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			while (reader.ReadFieldHeader() > 0)
			{
				switch (reader.FieldNumber)
				{
					case 1:
						this.server_id = reader.ReadInt32();
						break;
					case 2:
						this.guild_name = reader.ReadString();
						break;
					case 3:
						this.score = reader.ReadInt32();
						break;
					default:
						XLua.LuaEnv xlua_env = LuaManager.Instance.LuaEnv;
						if(extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable( xlua_env.L, xlua_env.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(xlua_env.L, reader, xlua_env.translator, extend, MsgId,  reader.FieldNumber);
						break;
				}
			}
		}

		/// <summary>
		/// A server_id of 0, an empty guild_name or a score of 0 is omitted. A reader then keeps
		/// its own defaults for those fields.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if(this.server_id != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.server_id, writer);
			}
			if(this.guild_name != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(this.guild_name, writer);
			}
			if(this.score != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.score, writer);
			}
		}
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"server_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int server_id;

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string guild_name = "";

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int score;
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseInterManorOrder")]
	public class MsgResponseInterManorOrder : global::ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
		public MsgResponseInterManorOrder()
		{
			MsgId = 1860976221;
		}
		/// <summary>
		/// The response defines no fields, so Read consumes nothing and extend stays null.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
		}

		/// <summary>
		/// Writes nothing, which yields an empty message body.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
		}
	}

	#endregion
}

#endregion


#pragma warning restore 1591, 0612
