/*
 * Hand-written protobuf-net encoders and decoders for a set of messages. Several classes carry no
 * fields at all, and their Read and Write do nothing. The others map field numbers to int, uint,
 * string and repeated-int members, sending unknown fields on Read to a lazily created Lua table
 * keyed by MsgId. Repeated ints are accepted on Read in both packed and unpacked form, but Write
 * always emits them unpacked. MobaTeamerData also serves as the element type of
 * MsgBroadcastMobaFightTeamerList. There each entry is framed as a length-delimited sub-item, and
 * its own Read and Write run inside that frame.
 */
namespace game_common.net_msg
{
	using System;
	using ProtoBuf;
	using ProtoBuf.Net;
	using scg=global::System.Collections.Generic;
	using System.ComponentModel;
	using DefaultValueAttribute = System.ComponentModel.DefaultValueAttribute;

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestEnterMobaMatchMap")]
	public class MsgRequestEnterMobaMatchMap : Msg
	{
		/// <summary>
		/// A message with no fields, where only MsgId identifies it.
		/// </summary>
		public MsgRequestEnterMobaMatchMap() { this.MsgId = 1018140376u; }

		public XLua.LuaTable extend = null;

		/// <summary>
		/// Read consumes nothing from the reader and never assigns extend.
		/// </summary>
		public override void Read(ProtoReader reader)
		{

		}
		
		/// <summary>
		/// Nothing is written, so the message body is empty.
		/// </summary>
		public override void Write(ProtoWriter writer)
		{
		
		}
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestMobaStartMatch")]
	public class MsgRequestMobaStartMatch : Msg
	{
		/// <summary>
		/// A field-less message with the same empty Read and Write as the one above.
		/// </summary>
		public MsgRequestMobaStartMatch() { this.MsgId = 1934685146u; }

		public XLua.LuaTable extend = null;
		public override void Read(ProtoReader reader)
		{

		}
		
		public override void Write(ProtoWriter writer)
		{
		
		}
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestMobaCancelMatch")]
	public class MsgRequestMobaCancelMatch : Msg
	{
		/// <summary>
		/// Another field-less message, where only MsgId distinguishes it.
		/// </summary>
		public MsgRequestMobaCancelMatch() { this.MsgId = 1677022626u; }

		public XLua.LuaTable extend = null;
		public override void Read(ProtoReader reader)
		{
		}
		
		public override void Write(ProtoWriter writer)
		{
		
		}
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestMobaReadyFight")]
	public class MsgRequestMobaReadyFight : Msg
	{
		/// <summary>
		/// A field-less message whose Read and Write bodies are empty.
		/// </summary>
		public MsgRequestMobaReadyFight() { this.MsgId = 3293115823u; }

		public XLua.LuaTable extend = null;

		public override void Read(ProtoReader reader)
		{

		}
		
		public override void Write(ProtoWriter writer)
		{
		
		}
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestMobaEnterProgress")]
	public class MsgRequestMobaEnterProgress : Msg
	{
		/// <summary>
		/// Carries a single int, field 1.
		/// </summary>
		public MsgRequestMobaEnterProgress() { this.MsgId = 555630519u; }

		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"progress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int progress;

		public XLua.LuaTable extend = null;

		public override void Read(ProtoReader reader)
		{
		    // Clears only extend, so progress keeps its old value if field 1 is absent.
		    extend = null;
            int field_num;
            while ((field_num = reader.ReadFieldHeader()) > 0)
                switch (field_num)
                {
			case 1:
				progress = reader.ReadInt32();
				continue;
                    // An unknown field number needs LuaManager.Instance.LuaEnv to be set up, and
                    // the table is built on the first such field only.
                    default:
                        {
                            var env = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, field_num);
                            break;
                        }
                }
		}
		
		public override void Write(ProtoWriter writer)
		{
		
			// A progress of 0 is not sent, so the receiver cannot tell 0 apart from an absent
			// field.
			if(progress != default(int))
			{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(progress, writer);
			}
		}
	}

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestMobaExit")]
    public class MsgRequestMobaExit : Msg
    {
        /// <summary>
        /// A field-less message whose body is empty both ways.
        /// </summary>
        public MsgRequestMobaExit() { this.MsgId = 2237304448u; }

        public XLua.LuaTable extend = null;
        public override void Read(ProtoReader reader)
        {

        }

        public override void Write(ProtoWriter writer)
        {

        }
    }

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestMobaUpdateUseSkills")]
	public class MsgRequestMobaUpdateUseSkills : Msg
	{
		public MsgRequestMobaUpdateUseSkills() { this.MsgId = 1700735956u; }

		/// <summary>
		/// A repeated int that starts as an empty list, which Read appends to.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pet_skill_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public scg::List<int> pet_skill_list = new System.Collections.Generic.List<int>();


        public XLua.LuaTable extend = null;

        public override void Read(ProtoReader reader)
		{
            // The list is not cleared here, so a second Read on the same instance adds to the
            // entries already present.
            extend = null;
            int field_num;
            while ((field_num = reader.ReadFieldHeader()) > 0)
                switch (field_num)
                {
			    case 1:
                    // Wire type String means the packed form: one length-prefixed block of
                    // varints. For example, the block bytes 02 03 05 (length 2) give two values, 3
                    // and 5.
                    if (reader.WireType == WireType.String)
                    {
                        var packedToken = ProtoReader.StartSubItem(reader);
                        // HasSubValue stays true until the sub-item's length is used up, so an
                        // empty packed block adds nothing.
                        while (ProtoReader.HasSubValue(WireType.Variant, reader))
                        {
                            pet_skill_list.Add(reader.ReadInt32());
                        }
                        ProtoReader.EndSubItem(packedToken, reader);
                    }
                    else
                    {
                        // In the unpacked form each value has its own header. TryReadFieldHeader
                        // consumes the next header only if it is also field 1, so a run of entries
                        // is read here in one pass. A different header is left for the outer loop.
                        var key = reader.FieldNumber;
                        do pet_skill_list.Add(reader.ReadInt32());
                        while (reader.TryReadFieldHeader(key));
                    }
				continue;
                    default:
                        {
                            var env = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, field_num);
                            break;
                        }
                }
		}
		
		public override void Write(ProtoWriter writer)
		{
		    // Each element is written with its own header, in the unpacked form. [3, 5] becomes
		    // header 1, value 3, header 1, value 5, and an empty list writes nothing. The else
		    // branch of Read accepts this form.
		    if (pet_skill_list != null)
            {
                var __vals = pet_skill_list;
                foreach (var val in __vals)
			    {
			    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			    ProtoWriter.WriteInt32(val, writer);
			    }
			
            }
		}
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestMobaPlayerState")]
	public class MsgRequestMobaPlayerState : Msg
	{
		/// <summary>
		/// A field-less message with empty Read and Write.
		/// </summary>
		public MsgRequestMobaPlayerState() { this.MsgId = 1942612735u; }

		public XLua.LuaTable extend = null;

		public override void Read(ProtoReader reader)
		{

		}
		
		public override void Write(ProtoWriter writer)
		{
		
		}
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestMobaConfirmFight")]
	public class MsgRequestMobaConfirmFight : Msg
	{
		public MsgRequestMobaConfirmFight() { this.MsgId = 340336656u; }

		/// <summary>
		/// A repeated int, field 1, read and written by the same rules as pet_skill_list.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"skill_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public scg::List<int> skill_list = new System.Collections.Generic.List<int>();

        public XLua.LuaTable extend = null;

        public override void Read(ProtoReader reader)
		{
            // skill_list is not cleared, so a repeated Read appends to the existing entries.
            extend = null;
            int field_num;
            while ((field_num = reader.ReadFieldHeader()) > 0)
                switch (field_num)
                {
			    case 1:
                    // Packed block: varints are read until the length prefix is exhausted.
                    if (reader.WireType == WireType.String)
                    {
                        var packedToken = ProtoReader.StartSubItem(reader);
                        while (ProtoReader.HasSubValue(WireType.Variant, reader))
                        {
                            skill_list.Add(reader.ReadInt32());
                        }
                        ProtoReader.EndSubItem(packedToken, reader);
                    }
                    else
                    {
                        // Unpacked run: the loop keeps reading while the next header is field 1.
                        var key = reader.FieldNumber;
                        do skill_list.Add(reader.ReadInt32());
                        while (reader.TryReadFieldHeader(key));
                    }
				continue;
                    default:
                        {
                            var env = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, field_num);
                            break;
                        }
                }
		}
		
		public override void Write(ProtoWriter writer)
		{
            // Write always uses the unpacked form, one header and one varint per element.
            if (skill_list != null)
            {
                var __vals = skill_list;
                foreach (var val in __vals)
                {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(val, writer);
			    }			
            }
		}
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestMobaLoginInfo")]
	public class MsgRequestMobaLoginInfo : Msg
	{
		/// <summary>
		/// A field-less message whose Read and Write bodies are empty.
		/// </summary>
		public MsgRequestMobaLoginInfo() { this.MsgId = 80358855u; }

		public XLua.LuaTable extend = null;
		public override void Read(ProtoReader reader)
		{

		}
		
		public override void Write(ProtoWriter writer)
		{
		
		}
	}

	/// <summary>
	/// One list entry in MsgBroadcastMobaFightTeamerList. It derives from Msg, so it has its own
	/// MsgId, and that id is what LuaProtoUtility receives for unknown fields inside an entry.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MobaTeamerData")]
	public class MobaTeamerData : Msg
	{
		public MobaTeamerData() { this.MsgId = 2807261210u; }

		/// <summary>
		/// Unsigned, so it is read and written with the UInt32 calls, while the other scalars use
		/// Int32.
		/// </summary>
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint playerid;

		[global::System.ComponentModel.DefaultValue("")]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string name = "";

		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"modelid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int modelid;

		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int level;

		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int career;

		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"isleader", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int isleader;

		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int index;

		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"team", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int team;

		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"enter_fight_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int enter_fight_state;

		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"skill_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public scg::List<int> skill_list = new System.Collections.Generic.List<int>();

		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"pet_skill_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public scg::List<int> pet_skill_list = new System.Collections.Generic.List<int>();

		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"comfirm_fight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int comfirm_fight;

		public XLua.LuaTable extend = null;
		public override void Read(ProtoReader reader)
		{
            // When this runs as a sub-item, ReadFieldHeader returns 0 at the end of the entry's
            // length, not at the end of the outer message.
            extend = null;
            int field_num;
            while ((field_num = reader.ReadFieldHeader()) > 0)
                switch (field_num)
                {
			case 1:
				// ReadUInt32 matches the WriteUInt32 call in Write.
				playerid = reader.ReadUInt32();
				continue;
			case 2:
				name = reader.ReadString();
				continue;
			case 3:
				modelid = reader.ReadInt32();
				continue;
			case 4:
				level = reader.ReadInt32();
				continue;
			case 5:
				career = reader.ReadInt32();
				continue;
			case 6:
				isleader = reader.ReadInt32();
				continue;
			case 7:
				index = reader.ReadInt32();
				continue;
			case 8:
				team = reader.ReadInt32();
				continue;
			case 9:
				enter_fight_state = reader.ReadInt32();
				continue;
			case 10:
                    // Field 10 accepts both the packed and the unpacked form, as in the
                    // single-list messages.
                    if (reader.WireType == WireType.String)
                    {
                        var packedToken = ProtoReader.StartSubItem(reader);
                        while (ProtoReader.HasSubValue(WireType.Variant, reader))
                        {
                            skill_list.Add(reader.ReadInt32());
                        }
                        ProtoReader.EndSubItem(packedToken, reader);
                    }
                    else
                    {
                        var key = reader.FieldNumber;
                        do skill_list.Add(reader.ReadInt32());
                        while (reader.TryReadFieldHeader(key));
                    }
				continue;
			case 11:
                    // Field 11 uses the same dual-form handling as field 10.
                    if (reader.WireType == WireType.String)
                    {
                        var packedToken = ProtoReader.StartSubItem(reader);
                        while (ProtoReader.HasSubValue(WireType.Variant, reader))
                        {
                            pet_skill_list.Add(reader.ReadInt32());
                        }
                        ProtoReader.EndSubItem(packedToken, reader);
                    }
                    else
                    {
                        var key = reader.FieldNumber;
                        do pet_skill_list.Add(reader.ReadInt32());
                        while (reader.TryReadFieldHeader(key));
                    }
				continue;
			case 12:
				// A single int, so a later occurrence overwrites an earlier one.
				comfirm_fight = reader.ReadInt32();
				continue;
                    default:
                        {
                            var env = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, field_num);
                            break;
                        }
                }
		}
		
		public override void Write(ProtoWriter writer)
		{
		
			// Scalars are written in field-number order, 1 to 12, and each is skipped at its
			// default of 0 or "".
			if(playerid != default(uint))
			{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(playerid, writer);
			}
			if(name != "")
			{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(name, writer);
			}
			if(modelid != default(int))
			{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(modelid, writer);
			}
			if(level != default(int))
			{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(level, writer);
			}
			if(career != default(int))
			{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32(career, writer);
			}
			if(isleader != default(int))
			{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteInt32(isleader, writer);
			}
			if(index != default(int))
			{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteInt32(index, writer);
			}
			if(team != default(int))
			{
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
			ProtoWriter.WriteInt32(team, writer);
			}
			if(enter_fight_state != default(int))
			{
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
			ProtoWriter.WriteInt32(enter_fight_state, writer);
			}
            // Both lists are always written unpacked, and an empty list adds no bytes.
            if (skill_list != null)
            {
                var __vals = skill_list;
                foreach (var val in __vals)
			    {
			    ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
			    ProtoWriter.WriteInt32(val, writer);
			    }
			}
			if (pet_skill_list != null)
            {
                var __vals = pet_skill_list;
                foreach (var val in __vals)
			    {
			    ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
			    ProtoWriter.WriteInt32(val, writer);
			    }
			}
			if(comfirm_fight != default(int))
			{
			ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
			ProtoWriter.WriteInt32(comfirm_fight, writer);
			}
		}
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgBroadcastMobaFightTeamerList")]
	public class MsgBroadcastMobaFightTeamerList : Msg
	{
		/// <summary>
		/// The constructor stamps this message's MsgId. player_list holds nested MobaTeamerData
		/// entries, and game_type is a plain int.
		/// </summary>
		public MsgBroadcastMobaFightTeamerList() { this.MsgId = 4003407852u; }
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public scg::List<MobaTeamerData> player_list = new System.Collections.Generic.List<MobaTeamerData>();

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"game_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int game_type;

		public XLua.LuaTable extend = null;
		public override void Read(ProtoReader reader)
		{
            extend = null;
            int field_num;
            while ((field_num = reader.ReadFieldHeader()) > 0)
                switch (field_num)
                {
			case 1:
				// key is field 1, which TryReadFieldHeader uses to keep consuming consecutive
				// entries.
				var key = reader.FieldNumber;
				// The list is emptied at the start of each run of field 1 and then refilled from
				// that run.
				player_list.Clear();
				do
				{
					// StartSubItem reads the entry's length prefix and bounds the reader, so
					// val.Read stops at the end of that entry. EndSubItem then returns the reader
					// to the outer message.
					var token = ProtoReader.StartSubItem(reader);
					// Each entry gets a fresh instance, so no value leaks from one entry to the
					// next.
					var val = new global::game_common.net_msg.MobaTeamerData();
					val.Read(reader);
					player_list.Add(val);
					ProtoReader.EndSubItem(token, reader);
				} while (reader.TryReadFieldHeader(key));
				continue;
			case 2:
				game_type = reader.ReadInt32();
				continue;
                    default:
                        {
                            var env = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                            }
                            // Unknown fields at this level go into this message's extend table,
                            // not into an entry's table.
                            LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, field_num);
                            break;
                        }
                }
		}
		
		public override void Write(ProtoWriter writer)
		{
            // Each entry gets its own header with wire type String, followed by a length-prefixed
            // body.
            if (player_list != null)
            {
                var __vals = player_list;
                foreach (var val in __vals)
			    {
			    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				// StartSubItem opens a length-delimited frame, and EndSubItem closes it once
				// val.Write has written the entry's fields, so the length must be closed after the
				// body is complete.
				var token = ProtoWriter.StartSubItem(val, writer);
                val.Write(writer);
				ProtoWriter.EndSubItem(token, writer);
			    }
			}
			// game_type is written after all entries and is skipped when it is 0.
			if(game_type != default(int))
			{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(game_type, writer);
			}
		}
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponsePlayerMobaState")]
	public class MsgResponsePlayerMobaState : Msg
	{
		/// <summary>
		/// Two int fields, both omitted on write when they are zero.
		/// </summary>
		public MsgResponsePlayerMobaState() { this.MsgId = 433974822u; }

		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"moba_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int moba_state;

		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"moba_play_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int moba_play_id;

		public XLua.LuaTable extend = null;
		public override void Read(ProtoReader reader)
		{
		    // Only extend is cleared, so moba_state and moba_play_id keep their prior values when
		    // they are absent from the stream.
		    extend = null;
            int field_num;
            while ((field_num = reader.ReadFieldHeader()) > 0)
                switch (field_num)
                {
			case 1:
				moba_state = reader.ReadInt32();
				continue;
			case 2:
				moba_play_id = reader.ReadInt32();
				continue;
                    default:
                        {
                            var env = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, field_num);
                            break;
                        }
                }
		}
		
		public override void Write(ProtoWriter writer)
		{
		
			// Zero values are not sent, so a state of 0 arrives as an empty body and reads back as
			// 0.
			if(moba_state != default(int))
			{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(moba_state, writer);
			}
			if(moba_play_id != default(int))
			{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(moba_play_id, writer);
			}
		}
	}
}
